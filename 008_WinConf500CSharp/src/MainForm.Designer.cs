namespace WinConf500_CSharp
{
	partial class MainForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem fileMenuItem;
		private System.Windows.Forms.MenuItem newImageMenuItem;
		private System.Windows.Forms.MenuItem readFileMenuItem;
		private System.Windows.Forms.MenuItem writeFileMenuItem;
		private System.Windows.Forms.MenuItem reportMenuItem;
		private System.Windows.Forms.MenuItem exitMenuItem;
		private System.Windows.Forms.MenuItem atsMenuItem;
		private System.Windows.Forms.MenuItem readATSMenuItem;
		private System.Windows.Forms.MenuItem writeATSMenuItem;
		private System.Windows.Forms.MenuItem readRemoteATSMenuItem;
		private System.Windows.Forms.MenuItem menuItem31;
		private System.Windows.Forms.MenuItem serviceMenuItem;
		private System.Windows.Forms.MenuItem optionsMenuItem;
		private System.Windows.Forms.MenuItem errorDumpMenuItem;
		private System.Windows.Forms.MenuItem soundMenuItem;
		private System.Windows.Forms.Panel leftPanel;
		private System.Windows.Forms.TreeView treeView1;
		private System.Windows.Forms.Label statusInfoLabel;
		private System.Windows.Forms.ListView atsImageListView;
		private System.Windows.Forms.ContextMenu listView2_contextMenu;
		private System.Windows.Forms.MenuItem makeCurrentMenuItem;
		private System.Windows.Forms.MenuItem removeImageMenuItem;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.TextBox universalTextBox;
		private System.Windows.Forms.Panel okCancelPanel;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.HelpProvider helpProvider1;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.TreeNode group;
			System.Windows.Forms.TreeNode node;
			this.components = new System.ComponentModel.Container();
			this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
			this.fileMenuItem = new System.Windows.Forms.MenuItem();
			this.newImageMenuItem = new System.Windows.Forms.MenuItem();
			this.readFileMenuItem = new System.Windows.Forms.MenuItem();
			this.writeFileMenuItem = new System.Windows.Forms.MenuItem();
			this.reportMenuItem = new System.Windows.Forms.MenuItem();
			this.exitMenuItem = new System.Windows.Forms.MenuItem();
			this.atsMenuItem = new System.Windows.Forms.MenuItem();
			this.readATSMenuItem = new System.Windows.Forms.MenuItem();
			this.writeATSMenuItem = new System.Windows.Forms.MenuItem();
			this.readRemoteATSMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem31 = new System.Windows.Forms.MenuItem();
			this.serviceMenuItem = new System.Windows.Forms.MenuItem();
			this.optionsMenuItem = new System.Windows.Forms.MenuItem();
			this.errorDumpMenuItem = new System.Windows.Forms.MenuItem();
			this.soundMenuItem = new System.Windows.Forms.MenuItem();
			this.leftPanel = new System.Windows.Forms.Panel();
			this.treeView1 = new System.Windows.Forms.TreeView();
			this.statusInfoLabel = new System.Windows.Forms.Label();
			this.atsImageListView = new System.Windows.Forms.ListView();
			this.listView2_contextMenu = new System.Windows.Forms.ContextMenu();
			this.makeCurrentMenuItem = new System.Windows.Forms.MenuItem();
			this.removeImageMenuItem = new System.Windows.Forms.MenuItem();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.label1 = new System.Windows.Forms.Label();
			this.listView1 = new System.Windows.Forms.ListView();
			this.universalTextBox = new System.Windows.Forms.TextBox();
			this.okCancelPanel = new System.Windows.Forms.Panel();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.leftPanel.SuspendLayout();
			this.okCancelPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.fileMenuItem,
				this.atsMenuItem,
				this.serviceMenuItem});
			// 
			// fileMenuItem
			// 
			this.fileMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.newImageMenuItem,
				this.readFileMenuItem,
				this.writeFileMenuItem,
				this.reportMenuItem,
				this.exitMenuItem});
			this.fileMenuItem.Text = "Файл";
			this.newImageMenuItem.Text = "Создание файла конфигурации...";
			this.newImageMenuItem.Click += new System.EventHandler(this.newImageMenuItem_Click);
			this.readFileMenuItem.Text = "Чтение файла...";
			this.readFileMenuItem.Click += new System.EventHandler(this.tableChoiceMenuItem_Click);
			this.writeFileMenuItem.Text = "Запись данных в файл...";
			this.writeFileMenuItem.Click += new System.EventHandler(this.tableChoiceMenuItem_Click);
			this.reportMenuItem.Text = "Создание отчета...";
			this.reportMenuItem.Click += new System.EventHandler(this.tableChoiceMenuItem_Click);
			this.exitMenuItem.Text = "Выход";
			this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
			// 
			// atsMenuItem
			// 
			this.atsMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.readATSMenuItem,
				this.writeATSMenuItem,
				this.readRemoteATSMenuItem,
				this.menuItem31});
			this.atsMenuItem.Text = "АТС";
			this.readATSMenuItem.Text = "Чтение АТС...";
			this.readATSMenuItem.Click += new System.EventHandler(this.tableChoiceMenuItem_Click);
			this.writeATSMenuItem.Text = "Запись данных в АТС...";
			this.writeATSMenuItem.Click += new System.EventHandler(this.tableChoiceMenuItem_Click);
			this.readRemoteATSMenuItem.Text = "Чтение удаленной АТС...";
			this.readRemoteATSMenuItem.Click += new System.EventHandler(this.tableChoiceMenuItem_Click);
			this.menuItem31.Text = "Установка заводских параметров...";
			this.menuItem31.Click += new System.EventHandler(this.menuItem31_Click);
			// 
			// serviceMenuItem
			// 
			this.serviceMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.optionsMenuItem,
				this.errorDumpMenuItem,
				this.soundMenuItem});
			this.serviceMenuItem.Text = "Сервис";
			this.optionsMenuItem.Text = "Параметры...";
			this.optionsMenuItem.Click += new System.EventHandler(this.optionsMenuItem_Click);
			this.errorDumpMenuItem.Text = "Дамп внутренней статистики...";
			this.errorDumpMenuItem.Click += new System.EventHandler(this.errorDumpMenuItem_Click);
			this.soundMenuItem.Text = "Звуковые фрагменты...";
			this.soundMenuItem.Click += new System.EventHandler(this.soundMenuItem_Click);
			// 
			// leftPanel
			// 
			this.leftPanel.Controls.Add(this.treeView1);
			this.leftPanel.Controls.Add(this.atsImageListView);
			this.leftPanel.Controls.Add(this.statusInfoLabel);
			this.leftPanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.leftPanel.Name = "leftPanel";
			this.leftPanel.Size = new System.Drawing.Size(260, 560);
			this.leftPanel.TabIndex = 0;
			// 
			// treeView1
			// 
			this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView1.HideSelection = false;
			this.treeView1.Name = "treeView1";
			this.treeView1.TabIndex = 0;
			this.treeView1.DoubleClick += new System.EventHandler(this.treeView1_DoubleClick);
			this.treeView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseDown);
			node = this.treeView1.Nodes.Add("Общесистемные установки");
			node.Tag = "AllSysSettings";
			node = this.treeView1.Nodes.Add("Состав АТС");
			node.Tag = "ATSStructure";
			node = this.treeView1.Nodes.Add("Временные установки");
			node.Tag = "TimeSettings";
			node = this.treeView1.Nodes.Add("Календарь АТС");
			node.Tag = "CalendarATS";
			node = this.treeView1.Nodes.Add("Таблица флешей");
			node.Tag = "Flash";
			group = this.treeView1.Nodes.Add("Абоненты");
			node = group.Nodes.Add("АЛ");
			node.Tag = "AnalogAL";
			node = group.Nodes.Add("Группы АЛ");
			node.Tag = "GroupAL";
			node = group.Nodes.Add("Имена портов");
			node.Tag = "Names";
			node = group.Nodes.Add("Программные номера");
			node.Tag = "PrgNum";
			node = group.Nodes.Add("Переадресации");
			node.Tag = "Redirect";
			node = group.Nodes.Add("Клавиши СТА");
			node.Tag = "STAKeys";
			node = group.Nodes.Add("Индикация СТА");
			node.Tag = "STALightScheme";
			node = group.Nodes.Add("Домофоны");
			node.Tag = "Df";
			node = group.Nodes.Add("ГГС");
			node.Tag = "GGS";
			node = group.Nodes.Add("Белые и черные списки");
			node.Tag = "BWLists";
			node = group.Nodes.Add("Быстрые конференции");
			node.Tag = "QuickConf";
			node = group.Nodes.Add("Замена номеров");
			node.Tag = "SpeedDialing";
			group = this.treeView1.Nodes.Add("Соединительные линии");
			node = group.Nodes.Add("СЛ");
			node.Tag = "SL";
			node = group.Nodes.Add("Группы СЛ");
			node.Tag = "SLGroup";
			node = group.Nodes.Add("Направления");
			node.Tag = "Routes";
			node = group.Nodes.Add("Таблицы наведения");
			node.Tag = "Directions";
			node = group.Nodes.Add("Общая записная книжка");
			node.Tag = "GlobExtNum";
			node = group.Nodes.Add("Планы маршрутизации");
			node.Tag = "RoutingPlans";
			node = group.Nodes.Add("Таблицы маршрутных номеров");
			node.Tag = "RouteNumbers";
			group = this.treeView1.Nodes.Add("E1");
			node = group.Nodes.Add("Плата1 Поток1");
			node.Tag = "e10";
			node = group.Nodes.Add("Плата1 Поток2");
			node.Tag = "e11";
			node = group.Nodes.Add("Плата2 Поток1");
			node.Tag = "e12";
			node = group.Nodes.Add("Плата2 Поток2");
			node.Tag = "e13";
			node = group.Nodes.Add("Синхронизация");
			node.Tag = "e1SynchParams";
			node = this.treeView1.Nodes.Add("Платы VoIP");
			node.Tag = "IPSettings";
			this.treeView1.ExpandAll();
			// 
			// statusInfoLabel
			// 
			this.statusInfoLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.statusInfoLabel.Name = "statusInfoLabel";
			this.statusInfoLabel.Size = new System.Drawing.Size(260, 60);
			this.statusInfoLabel.TabIndex = 2;
			this.statusInfoLabel.Text = "Образ АТС не загружен.";
			// 
			// atsImageListView
			// 
			this.atsImageListView.Columns.Add("Образы АТС", 250);
			this.atsImageListView.ContextMenu = this.listView2_contextMenu;
			this.atsImageListView.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.atsImageListView.FullRowSelect = true;
			this.atsImageListView.HideSelection = false;
			this.atsImageListView.MultiSelect = false;
			this.atsImageListView.Name = "atsImageListView";
			this.atsImageListView.Size = new System.Drawing.Size(260, 110);
			this.atsImageListView.TabIndex = 1;
			this.atsImageListView.View = System.Windows.Forms.View.Details;
			// 
			// listView2_contextMenu
			// 
			this.listView2_contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.makeCurrentMenuItem,
				this.removeImageMenuItem});
			this.listView2_contextMenu.Popup += new System.EventHandler(this.listView2_contextMenu_Popup);
			this.makeCurrentMenuItem.Text = "Сделать текущим";
			this.makeCurrentMenuItem.Click += new System.EventHandler(this.makeCurrentMenuItem_Click);
			this.removeImageMenuItem.Text = "Удалить";
			this.removeImageMenuItem.Click += new System.EventHandler(this.removeImageMenuItem_Click);
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(260, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 560);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(600, 24);
			this.label1.TabIndex = 2;
			// 
			// listView1
			// 
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.HideSelection = false;
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.TabIndex = 3;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
			this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
			this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
			// 
			// universalTextBox
			// 
			this.universalTextBox.Name = "universalTextBox";
			this.universalTextBox.TabIndex = 4;
			this.universalTextBox.Visible = false;
			// 
			// okCancelPanel
			// 
			this.okCancelPanel.Controls.Add(this.okButton);
			this.okCancelPanel.Controls.Add(this.cancelButton);
			this.okCancelPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.okCancelPanel.Enabled = false;
			this.okCancelPanel.Name = "okCancelPanel";
			this.okCancelPanel.Size = new System.Drawing.Size(600, 36);
			this.okCancelPanel.TabIndex = 5;
			this.okButton.Location = new System.Drawing.Point(8, 6);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(80, 24);
			this.okButton.TabIndex = 0;
			this.okButton.Text = "OK";
			this.cancelButton.Location = new System.Drawing.Point(96, 6);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(80, 24);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Text = "Отмена";
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size(900, 560);
			this.Controls.Add(this.universalTextBox);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.okCancelPanel);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.leftPanel);
			this.Menu = this.mainMenu1;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "WinConf500";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.leftPanel.ResumeLayout(false);
			this.okCancelPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
