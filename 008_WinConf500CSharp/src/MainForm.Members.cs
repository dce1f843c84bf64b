using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace WinConf500_CSharp
{
	/// <summary>
	/// The members of the main window that its other parts use: the data root, the child windows,
	/// the lists of routing plans, route numbers and quick conferences, the image list and the menus.
	/// </summary>
	public partial class MainForm
	{
		public TATSList atsList;
		IComparer itemComparer = new ColumnComparer();
		TreeNode treeNodeSelect;
		// The last mouse point over treeView1 (treeView1_DoubleClick looks up its node).
		int x, y;
		Color DisabledColor = Color.LightGray;
		bool m_bLightLoaded;

		E1SynchroForm e1SyncForm;
		TAllSysForm allSysForm;
		TSpeedDialingForm speedDialingForm;
		TTimeSettingsForm timeSettingsForm;
		TATSStructureForm atsStructureForm;
		TFlashForm flashForm;
		TSTALightSchemeForm staLightSchemeForm;
		TCalendarForm calendarForm;
		TTableChoiceForm tableChoiceForm;

		public MainForm()
		{
			InitializeComponent();
			// The options are read from the settings file here, before any window opens.
			atsList = new TATSList();
			helpProvider1.HelpNamespace = atsList.options.startDir + "\\WinConf500_Help.chm";
			RefreshStatusInfo();
		}

		/// <summary>
		/// The light-scheme window builds its 60 rows slowly, so it is made after the main window
		/// shows, on the window's own thread.
		/// </summary>
		private void MainForm_Load(object sender, EventArgs e)
		{
			BeginInvoke(new MethodInvoker(delegate
			{
				staLightSchemeForm = new TSTALightSchemeForm();
				m_bLightLoaded = true;
			}));
		}

		private void treeView1_MouseDown(object sender, MouseEventArgs e)
		{
			x = e.X;
			y = e.Y;
		}

		/// <summary>
		/// Sorts listView1 by the clicked column.
		/// </summary>
		private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			if (listView1.ListViewItemSorter == null)
				return;
			((ColumnComparer)itemComparer).column = e.Column;
			listView1.Sort();
		}

		class ColumnComparer : IComparer
		{
			public int column;

			public int Compare(object a, object b)
			{
				ListViewItem ia = (ListViewItem)a, ib = (ListViewItem)b;
				string sa = column < ia.SubItems.Count ? ia.SubItems[column].Text : "";
				string sb = column < ib.SubItems.Count ? ib.SubItems[column].Text : "";
				return String.Compare(sa, sb, StringComparison.CurrentCulture);
			}
		}

		void SetColumns(params string[] titles)
		{
			listView1.Clear();
			foreach (string title in titles)
				listView1.Columns.Add(title, 150);
		}

		public void RefreshRoutingPlans()
		{
			listView1.Tag = "RoutingPlans";
			label1.Text = "Планы маршрутизации";
			SetColumns("План", "Дни", "Время", "Таб. маршрутов");
			string[] days = { "Пн", "Вт", "Ср", "Чт", "Пт", "Сб", "Вс", "Будни", "Выходные", "Особые" };
			TATSData.TRoutingPlans.TUserStruct[] plans = atsList.currentATSData.routing_plans.userArray;
			for (int i = 0; i < plans.Length; i++)
				foreach (TATSData.TRoutingPlans.TItem item in plans[i].items)
				{
					if (item.TabNum == TATSData.TRoutingPlans.EMPTY_TABLE)
						continue;
					string d = "";
					for (int j = 0; j < days.Length; j++)
						if (item.Days[j])
							d += days[j] + " ";
					ListViewItem lvi = new ListViewItem(new string[] { (i + 1).ToString("D2"), d,
						String.Format("{0:D2}:{1:D2} - {2:D2}:{3:D2}", item.Period[0] / 60, item.Period[0] % 60, item.Period[1] / 60, item.Period[1] % 60),
						(item.TabNum + 1).ToString("D2") });
					lvi.Tag = i;
					listView1.Items.Add(lvi);
				}
		}

		public void RefreshRouteNumbers()
		{
			listView1.Tag = "RouteNumbers";
			label1.Text = "Таблицы маршрутных номеров";
			SetColumns("Номер", "СЛ", "Группа СЛ");
			foreach (TATSData.TRouteNumbers.TUserStruct row in atsList.currentATSData.route_numbers.userList)
			{
				ListViewItem lvi = new ListViewItem(new string[] { row.num, row.sl == null ? "" : row.sl.SLAppNum,
					row.slGroup == TATSData.TRouteNumbers.NO_GROUP ? "" : (row.slGroup + 10).ToString("D3") });
				lvi.Tag = row;
				listView1.Items.Add(lvi);
			}
		}

		public void RefreshQuickConfs()
		{
			listView1.Tag = "QuickConf";
			label1.Text = "Быстрые конференции";
			SetColumns("Номер", "Участники");
			foreach (TATSData.TQuickConf.TUserStruct conf in atsList.currentATSData.quick_conf.userList)
			{
				ListViewItem lvi = new ListViewItem(new string[] { conf.num, conf.portList.GetStrRange() });
				lvi.Tag = conf;
				listView1.Items.Add(lvi);
			}
		}

		/// <summary>
		/// The calendar window (exception days and time zones) of the current image.
		/// </summary>
		void CalendarExceptionShow()
		{
			if (atsList.currentATSData.calendarException == null || !atsList.currentATSData.calendarException.IsUserDataPresent())
			{
				MessageBox.Show("Отсутствует таблица календаря АТС.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (ReferenceEquals(calendarForm, null) || calendarForm.IsDisposed)
			{
				calendarForm = new TCalendarForm();
				calendarForm.atsList = atsList;
				calendarForm.Show();
			}
			else
			{
				calendarForm.Select();
				calendarForm.WindowState = FormWindowState.Normal;
			}
		}

		/// <summary>
		/// Shows the current image's status and greys the tree while no image is loaded.
		/// </summary>
		public void RefreshStatusInfo()
		{
			TATSData image = atsList.currentATSData;
			if (image == null)
				statusInfoLabel.Text = "Образ АТС не загружен.";
			else
				statusInfoLabel.Text = image.status.atsName + "\nПО " + image.status.GetFullSoftVersion() + "\n" + image.comment;
			Color color = image == null ? Color.LightGray : SystemColors.ControlText;
			foreach (TreeNode group in treeView1.Nodes)
			{
				group.ForeColor = color;
				foreach (TreeNode node in group.Nodes)
					node.ForeColor = color;
			}
			if (image == null)
			{
				label1.Text = "";
				listView1.Clear();
				listView1.Tag = null;
			}
			else if (listView1.Tag != null)
				RefreshEvery();
		}

		/// <summary>
		/// The list of open images; the current one is selected.
		/// </summary>
		public void RefreshImageListOnMainForm()
		{
			atsImageListView.Items.Clear();
			foreach (TATSData image in atsList.listOfATSImage)
			{
				ListViewItem lvi = new ListViewItem(image.status.atsName + " (" + image.comment + ")");
				lvi.Tag = image;
				lvi.Selected = image == atsList.currentATSData;
				atsImageListView.Items.Add(lvi);
			}
		}

		private void makeCurrentMenuItem_Click(object sender, EventArgs e)
		{
			atsList.currentATSData = (TATSData)atsImageListView.SelectedItems[0].Tag;
			RefreshStatusInfo();
			RefreshImageListOnMainForm();
		}

		private void removeImageMenuItem_Click(object sender, EventArgs e)
		{
			TATSData image = (TATSData)atsImageListView.SelectedItems[0].Tag;
			atsList.listOfATSImage.Remove(image);
			if (atsList.currentATSData == image)
				atsList.currentATSData = atsList.listOfATSImage.Count > 0 ? atsList.listOfATSImage[0] : null;
			RefreshStatusInfo();
			RefreshImageListOnMainForm();
		}

		/// <summary>
		/// The table choice window in the mode the menu item names (its caption without "...").
		/// </summary>
		private void tableChoiceMenuItem_Click(object sender, EventArgs e)
		{
			if (ReferenceEquals(tableChoiceForm, null) || tableChoiceForm.IsDisposed)
				tableChoiceForm = new TTableChoiceForm();
			tableChoiceForm.atsList = atsList;
			tableChoiceForm.Text = ((MenuItem)sender).Text.TrimEnd('.');
			tableChoiceForm.mainForm = this;
			tableChoiceForm.SetDefaultMode(false);
			tableChoiceForm.ShowDialog();
			RefreshStatusInfo();
			RefreshImageListOnMainForm();
		}

		private void newImageMenuItem_Click(object sender, EventArgs e)
		{
			TNewATSForm newATSForm = new TNewATSForm();
			newATSForm.atsList = atsList;
			newATSForm.mainForm = this;
			newATSForm.ShowDialog();
		}

		private void exitMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
