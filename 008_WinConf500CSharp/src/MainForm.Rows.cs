using System;
using System.Drawing;
using System.Windows.Forms;
using Types;

namespace WinConf500_CSharp
{
	/// <summary>
	/// Opening a row of listView1 (double-click or Enter): the editor window of the row, or the
	/// in-place editing of a cell with universalTextBox for port names, the common phone book and
	/// program numbers.
	/// </summary>
	public partial class MainForm
	{
		/// <summary>
		/// Index of the listView1 row whose editor is open; the editors' next and previous buttons
		/// move it along with them.
		/// </summary>
		public int listViewIdx;
		public TSLGroupForm slGroupForm;
		TALForm alForm;
		TSLForm slForm;
		TDfForm dfForm;

		// The cell under universalTextBox; null while no cell is edited.
		ListViewItem editItem;
		int editColumn;
		// The handlers of universalTextBox, okButton, cancelButton (and the tree's switching off of
		// okCancelPanel) are attached the first time a cell is edited.
		bool inPlaceWired;

		private void listView1_DoubleClick(object sender, EventArgs e)
		{
			// The column under the mouse chooses the cell of the row to edit in place.
			ListViewHitTestInfo hit = listView1.HitTest(listView1.PointToClient(Control.MousePosition));
			int column = -1;
			if (hit.Item != null && hit.SubItem != null)
				column = hit.Item.SubItems.IndexOf(hit.SubItem);
			OpenRow(column);
		}

		private void listView1_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				OpenRow(-1);
				e.Handled = true;
			}
		}

		/// <summary>
		/// Opens the selected row of the list on show; column is the clicked column (-1 - none).
		/// </summary>
		void OpenRow(int column)
		{
			if (listView1.SelectedItems.Count == 0 || atsList.currentATSData == null)
				return;
			ListViewItem item = listView1.SelectedItems[0];
			int idx = item.Index;

			if (listView1.Tag == "AnalogAL")
				ShowSelectedForm(typeof(TALForm), alForm, Convert.ToInt32((string)item.Tag));
			else if (listView1.Tag == "GroupAL")
			{
				// A group is edited in the window of its first AL.
				int group = (int)item.Tag;
				TATSData.TAL al = atsList.currentATSData.al;
				int appNum = -1;
				if (al != null && al.IsUserDataPresent())
					foreach (TATSData.TAL.TUserStruct rec in al.userArray)
						if (rec.group == group)
						{
							appNum = Convert.ToInt32(rec.thisPort.appNum);
							break;
						}
				if (appNum == -1)
				{
					MessageBox.Show("В группе АЛ " + (group + 10) + " нет ни одной АЛ.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				ShowSelectedForm(typeof(TALForm), alForm, appNum);
			}
			else if (listView1.Tag == "SL")
				ShowSelectedForm(typeof(TSLForm), slForm, Convert.ToInt32((string)item.Tag));
			else if (listView1.Tag == "SLGroup")
				ShowSelectedForm(typeof(TSLGroupForm), slGroupForm, (int)item.Tag);
			else if (listView1.Tag == "Df")
				ShowSelectedForm(typeof(TDfForm), dfForm, (int)item.Tag);
			else if (listView1.Tag == "RouteNumbers")
			{
				EditRouteNumber(item);
				return;
			}
			else if (listView1.Tag == "Names")
			{
				// Имя or Name.
				StartInPlaceEdit(item, column == 4 ? 4 : 3);
				return;
			}
			else if (listView1.Tag == "GlobExtNum")
			{
				StartInPlaceEdit(item, 1);
				return;
			}
			else if (listView1.Tag == "PrgNum")
			{
				StartInPlaceEdit(item, 1);
				return;
			}
			else if (listView1.Tag == "e10" || listView1.Tag == "e11" || listView1.Tag == "e12" || listView1.Tag == "e13")
			{
				listViewIdx = idx;
				OpenE1Row(((string)listView1.Tag)[2] - '0', idx);
				return;
			}
			else if (listView1.Tag == "IPSettings")
			{
				OpenVoIPBoard((int)item.Tag);
				return;
			}
			else
				return;
			// An editor that showed another row has closed (and reselected its own row), so the
			// opened row is selected again.
			SelectListRow(idx);
		}

		/// <summary>
		/// Shows the editor of row tableNum of a table (TALForm, TSLForm, TDfForm, TSLGroupForm:
		/// public atsList, mainForm and tableNum): a new one when form is null or closed; the same
		/// one when it shows that row; an editor of another row is closed first (it asks whether to
		/// save its changes and stays if the answer is Cancel). The window made is kept in the field
		/// of its type.
		/// </summary>
		public void ShowSelectedForm(Type formType, Form form, int tableNum)
		{
			if (!ReferenceEquals(form, null) && !form.IsDisposed && (int)formType.GetField("tableNum").GetValue(form) != tableNum)
				form.Close();
			if (ReferenceEquals(form, null) || form.IsDisposed)
			{
				form = (Form)Activator.CreateInstance(formType);
				formType.GetField("atsList").SetValue(form, atsList);
				formType.GetField("mainForm").SetValue(form, this);
				formType.GetField("tableNum").SetValue(form, tableNum);
				if (form is TALForm)
					alForm = (TALForm)form;
				else if (form is TSLForm)
					slForm = (TSLForm)form;
				else if (form is TDfForm)
					dfForm = (TDfForm)form;
				else if (form is TSLGroupForm)
					slGroupForm = (TSLGroupForm)form;
				form.Show();
			}
			else
			{
				form.Select();
				form.WindowState = FormWindowState.Normal;
			}
		}

		/// <summary>
		/// Called when an editor closes: selects row listViewIdx of the list the editor was opened
		/// from (who: its list's Tag; "E1_Outcoming" - a row of an E1 stream list), or the row after
		/// it when autoShift is set.
		/// </summary>
		public void RestoreListView1Idx(bool autoShift, string who)
		{
			string tag = listView1.Tag as string;
			if (tag == null || (tag != who && !(who == "E1_Outcoming" && tag.StartsWith("e1"))))
				return;
			int idx = listViewIdx;
			if (autoShift && idx + 1 < listView1.Items.Count)
				idx++;
			SelectListRow(idx);
			listView1.Focus();
		}

		void SelectListRow(int idx)
		{
			if (idx < 0 || idx >= listView1.Items.Count)
				return;
			listViewIdx = idx;
			listView1.SelectedItems.Clear();
			listView1.Items[idx].Selected = true;
			listView1.Items[idx].Focused = true;
			listView1.EnsureVisible(idx);
		}

		/// <summary>
		/// A route number's SL or SL group, picked in TRouteNumbersAddForm; a row left with
		/// neither is deleted.
		/// </summary>
		void EditRouteNumber(ListViewItem item)
		{
			TATSData image = atsList.currentATSData;
			TATSData.TRouteNumbers.TUserStruct row = (TATSData.TRouteNumbers.TUserStruct)item.Tag;
			TRouteNumbersAddForm form = new TRouteNumbersAddForm();
			form.atsList = atsList;
			// The form finds the row's SL by the last 6 characters ("00 034") and its group by the
			// last 3 ("010").
			if (row.sl != null)
				form.num = "СЛ " + row.sl.SLAppNum;
			else if (row.slGroup != TATSData.TRouteNumbers.NO_GROUP && image.slGroup != null && image.slGroup.IsUserDataPresent())
				form.num = "Группа СЛ " + image.slGroup.userArray[row.slGroup].name;
			else
				form.num = "";
			listViewIdx = item.Index;
			if (form.ShowDialog() == DialogResult.OK)
			{
				if (form.tabControl.SelectedIndex == 0 && form.SL_listView.SelectedItems.Count > 0)
				{
					row.sl = new TPort();
					row.sl.portType = PortType.SL;
					row.sl.appNum = (string)form.SL_listView.SelectedItems[0].Tag;
					row.slGroup = TATSData.TRouteNumbers.NO_GROUP;
				}
				else if (form.tabControl.SelectedIndex == 1 && form.GroupListView.SelectedItems.Count > 0)
				{
					row.sl = null;
					row.slGroup = (byte)(int)form.GroupListView.SelectedItems[0].Tag;
				}
				else
					image.route_numbers.userList.Remove(row);
				image.route_numbers.SetAllChanges(true, true);
				image.Changed = true;
				RefreshRouteNumbers();
				RestoreListView1Idx(false, "RouteNumbers");
			}
			form.Dispose();
		}

		/// <summary>
		/// Puts universalTextBox over cell column of item. Enter (or leaving the box) ends the
		/// edit, Escape drops it.
		/// </summary>
		void StartInPlaceEdit(ListViewItem item, int column)
		{
			if (!inPlaceWired)
			{
				inPlaceWired = true;
				universalTextBox.KeyDown += new KeyEventHandler(universalTextBox_KeyDown);
				universalTextBox.Leave += new EventHandler(universalTextBox_Leave);
				okButton.Click += new EventHandler(okButton_Click);
				cancelButton.Click += new EventHandler(cancelButton_Click);
				treeView1.DoubleClick += new EventHandler(okCancelPanel_Switch);
			}
			editItem = item;
			editColumn = column;
			listViewIdx = item.Index;
			Rectangle r = item.SubItems[column].Bounds;
			Point p = universalTextBox.Parent.PointToClient(listView1.PointToScreen(r.Location));
			universalTextBox.SetBounds(p.X, p.Y, listView1.Columns[column].Width, r.Height);
			universalTextBox.Text = item.SubItems[column].Text;
			universalTextBox.Visible = true;
			universalTextBox.BringToFront();
			universalTextBox.Focus();
			universalTextBox.SelectAll();
		}

		/// <summary>
		/// The program-number view switches okCancelPanel on; any other view switches it off.
		/// </summary>
		private void okCancelPanel_Switch(object sender, EventArgs e)
		{
			okCancelPanel.Enabled = listView1.Tag == "PrgNum";
		}

		private void universalTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				e.Handled = e.SuppressKeyPress = true;
				if (EndInPlaceEdit(true))
					listView1.Focus();
			}
			else if (e.KeyCode == Keys.Escape)
			{
				e.Handled = e.SuppressKeyPress = true;
				EndInPlaceEdit(false);
				listView1.Focus();
			}
		}

		private void universalTextBox_Leave(object sender, EventArgs e)
		{
			if (editItem != null && !EndInPlaceEdit(true))
				EndInPlaceEdit(false);
		}

		/// <summary>
		/// Ends the cell edit; with save the text goes into the image (names, phone book) or into
		/// the cell only (program numbers, written by okButton). false - the text is wrong and the
		/// edit goes on.
		/// </summary>
		bool EndInPlaceEdit(bool save)
		{
			if (editItem == null)
				return true;
			ListViewItem item = editItem;
			string text = universalTextBox.Text;
			if (save && text != item.SubItems[editColumn].Text)
			{
				TATSData image = atsList.currentATSData;
				if (listView1.Tag == "Names")
				{
					// Names are stored by the port's hardware number (column 0).
					string rName = editColumn == 3 ? text : item.SubItems[3].Text;
					string eName = editColumn == 4 ? text : item.SubItems[4].Text;
					image.names.SetERName(eName, rName, item.Text);
					image.Changed = true;
				}
				else if (listView1.Tag == "GlobExtNum")
				{
					string err = TCommonFunctions.VerifyExtNumSyntaxForStupidPause(text, OtherFunc.TCONST.MAX_EXT_NUM_LEN);
					if (err != "")
					{
						MessageBox.Show("Ошибка в номере для набора ( " + err + " ).", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
					// The row's number "0700".."0999" ("070".."099" with the 3-digit plan) gives
					// the book index.
					int num = Convert.ToInt32(item.Text);
					int ix = (image.allSys.ExtNumsPlan == 3 ? num * 10 : num) - 700;
					image.globalPhBook.extNums[ix] = text;
					image.globalPhBook.changes[ix / OtherFunc.TCONST.MAX_NUMBER_IN_SUB_TABLE] = true;
					image.Changed = true;
				}
				item.SubItems[editColumn].Text = text;
			}
			editItem = null;
			universalTextBox.Visible = false;
			return true;
		}

		/// <summary>
		/// OK of the program-number view: the numbers of the list's cells go into prgNum. Each is
		/// empty or digits, at most as many as the numbering plan has, and no two ports share one.
		/// </summary>
		private void okButton_Click(object sender, EventArgs e)
		{
			if (listView1.Tag != "PrgNum")
				return;
			EndInPlaceEdit(true);
			TATSData image = atsList.currentATSData;
			int plan = image.allSys.PrgNumPlan;
			System.Collections.Generic.Dictionary<string, string> used = new System.Collections.Generic.Dictionary<string, string>();
			foreach (ListViewItem item in listView1.Items)
			{
				string num = item.SubItems[1].Text;
				if (num == "")
					continue;
				bool digits = num.Length <= plan;
				foreach (char c in num)
					digits &= c >= '0' && c <= '9';
				if (!digits)
				{
					MessageBox.Show("Программный номер порта " + item.Text + " должен состоять не более чем из " + plan + " цифр.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				if (used.ContainsKey(num))
				{
					MessageBox.Show("Программный номер " + num + " задан портам " + used[num] + " и " + item.Text + ".", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				used.Add(num, item.Text);
			}
			bool changed = false;
			foreach (ListViewItem item in listView1.Items)
			{
				TPort port = image.prgNum.userArray[(int)item.Tag].port;
				if (port.prgNum != item.SubItems[1].Text)
				{
					port.prgNum = item.SubItems[1].Text;
					changed = true;
				}
			}
			if (changed)
			{
				image.prgNum.SetAllChanges(true, true);
				image.Changed = true;
			}
		}

		/// <summary>
		/// Cancel of the program-number view: the list shows prgNum again.
		/// </summary>
		private void cancelButton_Click(object sender, EventArgs e)
		{
			if (listView1.Tag != "PrgNum")
				return;
			EndInPlaceEdit(false);
			int idx = listViewIdx;
			RefreshEvery();
			SelectListRow(idx);
			listView1.Focus();
		}
	}
}
