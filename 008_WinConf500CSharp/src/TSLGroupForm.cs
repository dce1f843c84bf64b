/*
 * Edits one SL group of the current exchange image: its name, routing plan and member SLs, shown
 * as a checklist of analog SLs. Load fills the controls from slGroup.userArray[tableNum] and
 * records a baseline. Apply writes the group back, marks the record and the image as changed and
 * refreshes the main form. OK, Apply and answering Yes on close apply only when something differs
 * from the baseline.
 */
using System;
using System.Windows.Forms;
using Types;

namespace WinConf500_CSharp
{
	/// <summary>
	/// "Группа СЛ NNN": the name of an SL group (direction), its member SLs and its routing plan.
	/// tableNum is the group's index in slGroup.userArray (group number - 10).
	/// </summary>
	public partial class TSLGroupForm : Form
	{
		/// <summary>
		/// atsList, mainForm and tableNum must be set before the form is shown, because Load reads
		/// all three.
		/// </summary>
		public TATSList atsList;
		public MainForm mainForm;
		public int tableNum;
		FormParams Params;
		// The SLs listed, in the order of slCheckedListBox.
		TPortList ports;

		public TSLGroupForm()
		{
			InitializeComponent();
			Params = new FormParams(this);
		}

		private void TSLGroupForm_Load(object sender, EventArgs e)
		{
			TATSData image = atsList.currentATSData;
			TATSData.TSLGroup.TUserStruct group = image.slGroup.userArray[tableNum];
			helpProvider1.HelpNamespace = atsList.options.startDir + "\\WinConf500_Help.chm";
			Text = "Группа СЛ " + group.name;
			nameTextBox.Text = image.tableNames.GetSLGroupName(tableNum);

			// Item 0 means no plan and item i+1 is plan i, so plan 0 appears as item 1, labelled
			// 01.
			routingPlanComboBox.Items.Add("");
			for (int i = 0; i < TATSData.TRoutingPlans.PLAN_QUANTITY; i++)
				routingPlanComboBox.Items.Add((i + 1).ToString("D2"));
			routingPlanComboBox.SelectedIndex = group.RoutingPlan == TATSData.TSLGroup.NO_ROUTING_PLAN ? 0 : group.RoutingPlan + 1;

			// With realConfig set, only existing analog SLs are listed; a member that is not
			// listed gets no row, and Apply drops it.
			if (atsList.options.realConfig)
				ports = image.atsStructure.GetExistAnalogSLList();
			else
				ports = image.atsStructure.GetAllAnalogSLList();
			for (int i = 0; i < ports.Count; i++)
			{
				string s = ports[i].SLAppNum;
				string rName = image.names.GetRName(ports[i].appNum);
				string eName = image.names.GetEName(ports[i].appNum);
				if (rName != "" || eName != "")
					s += " - " + rName + (rName != "" && eName != "" ? " / " : "") + eName;
				slCheckedListBox.Items.Add(s, group.slList.FindIndexOfApp(ports[i].appNum) >= 0);
			}
			// The handler is attached after the initial check marks are set, so filling the list
			// does not count as a change.
			slCheckedListBox.ItemCheck += new ItemCheckEventHandler(slCheckedListBox_ItemCheck);
			membersChanged = false;
			Params.ResetStartParams();
		}

		// FormParams does not see the check marks of a CheckedListBox.
		bool membersChanged;

		private void slCheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			membersChanged = true;
		}

		bool Changed()
		{
			return Params.Changed() || membersChanged;
		}

		void Apply()
		{
			TATSData image = atsList.currentATSData;
			TATSData.TSLGroup.TUserStruct group = image.slGroup.userArray[tableNum];
			TPortList list = new TPortList();
			// The member list is rebuilt from the checked rows in list order, using clones of the
			// listed ports.
			for (int i = 0; i < ports.Count; i++)
				if (slCheckedListBox.GetItemChecked(i))
					list.Add(ports[i].Clone());
			group.slList = list;
			group.RoutingPlan = routingPlanComboBox.SelectedIndex == 0 ? TATSData.TSLGroup.NO_ROUTING_PLAN : (byte)(routingPlanComboBox.SelectedIndex - 1);
			image.tableNames.slGroupNames[tableNum] = nameTextBox.Text;
			// Marks this group's record as changed; the baseline is then reset so that closing
			// does not ask again.
			image.slGroup.changes[tableNum] = true;
			image.Changed = true;
			mainForm.RefreshEvery();
			membersChanged = false;
			Params.ResetStartParams();
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			if (Changed())
				Apply();
			Close();
		}

		private void applyButton_Click(object sender, EventArgs e)
		{
			if (Changed())
				Apply();
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			// Resetting the baseline stops Closing from offering to save what was just cancelled.
			membersChanged = false;
			Params.ResetStartParams();
			Close();
		}

		private void TSLGroupForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (Changed())
			{
				DialogResult res = MessageBox.Show("Сохранить внесенные изменения?", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				// Cancel keeps the form open and skips the list view restore; No closes without
				// applying.
				if (res == DialogResult.Cancel)
				{
					e.Cancel = true;
					return;
				}
				if (res == DialogResult.Yes)
					Apply();
			}
			mainForm.RestoreListView1Idx(atsList.options.autoShift, "SLGroup");
		}
	}
}
