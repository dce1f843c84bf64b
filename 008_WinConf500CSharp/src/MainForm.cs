/*
 * Fills the main form's single list view with the table named by listView1.Tag, reading everything
 * from atsList.currentATSData. RefreshEvery matches the current Tag. If that table has no user
 * data, it blanks label1 and clears the view. Otherwise it calls the matching Refresh method, or
 * builds the program-number table itself. Each Refresh method removes any existing columns, adds
 * its own headers, clears the items and then adds rows, reusing one string array for the cells.
 * Most rows carry a Tag identifying their entry (an index, port number, serial number or record),
 * and some rows are drawn light gray.
 */
using System;
using System.Collections.Generic;




namespace WinConf500_CSharp
{
	/// <summary>
	/// MainForm contains all the main dialog's controls and functions
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// RefreshEvery redraws listview contents according the current listview tag and atslist content
		/// </summary>
		public void RefreshEvery()
		{
			// The Tag strings differ, so at most one branch's condition holds. Each branch first
			// asks its own table for IsUserDataPresent. When a table has nothing, listView1.Clear
			// removes both the columns and the items, label1 is blanked, and the method returns
			// without drawing.
			if(listView1.Tag == "RoutingPlans")
			{
				if (!atsList.currentATSData.routing_plans.IsUserDataPresent()){
					label1.Text = "";
					listView1.Clear();
					return;
				} 
				RefreshRoutingPlans();
			}
			if(listView1.Tag == "RouteNumbers")
			{
				if (!atsList.currentATSData.route_numbers.IsUserDataPresent())
				{
					label1.Text = "";
					listView1.Clear();
					return;
				}
				RefreshRouteNumbers();
			}
			if(listView1.Tag == "QuickConf")
			{
				if (!atsList.currentATSData.quick_conf.IsUserDataPresent())
				{
					label1.Text = "";
					listView1.Clear();
					return;
				}
				RefreshQuickConfs();
			}
			if(listView1.Tag == "BWLists")
			{
				if(!atsList.currentATSData.bwLists.IsUserDataPresent())
				{
					label1.Text="";
					listView1.Clear();
					return;
				}
				RefreshBWLists();
			}
			if(listView1.Tag == "STAKeys")
			{
				if(!atsList.currentATSData.staKeys.IsUserDataPresent())
				{
					label1.Text="";
					listView1.Clear();
					return;
				}
				RefreshSTAKeys();
			}
			if (listView1.Tag == "GroupAL")
			{
				if(!atsList.currentATSData.groupAL.IsUserDataPresent())
				{
					label1.Text="";
					listView1.Clear();
					return;
				}
				RefreshGroupAL();
			}
			if (listView1.Tag == "AnalogAL")
			{
				if(!atsList.currentATSData.al.IsUserDataPresent())
				{
					label1.Text="";
					listView1.Clear();
					return;
				}
				RefreshAL();
			}
			if (listView1.Tag == "SL")
			{
				if(!atsList.currentATSData.sl.IsUserDataPresent())
				{
					label1.Text="";
					listView1.Clear();
					return;
				}
				RefreshSL();
			}
			if (listView1.Tag == "SLGroup")
			{
				if(! atsList.currentATSData.slGroup.IsUserDataPresent()) 
				{
					label1.Text="";
					listView1.Clear();
					return;
				}
				RefreshSLGroup();
			}
			if (listView1.Tag == "Routes")
			{
				// Routes are drawn from the slGroup table, the same one the SLGroup branch uses.
				// This branch also tests slGroup for null, so a missing table leaves an empty view
				// instead of calling IsUserDataPresent on null.
				if(( atsList.currentATSData.slGroup==null || !atsList.currentATSData.slGroup.IsUserDataPresent() ))
				{
					label1.Text="";
					listView1.Clear();
					return;
				}
				RefreshRoutes();
			}
			if (listView1.Tag == "Directions")
			{
				if(! atsList.currentATSData.directionsTable.IsUserDataPresent()) 
				{
					label1.Text="";
					listView1.Clear();
					return;
				}
				RefreshDirections();
			}
			if (listView1.Tag == "Df")
			{
				if(!atsList.currentATSData.df.IsUserDataPresent())
				{
					label1.Text="";
					listView1.Clear();
					return;
				}
				RefreshDF();
			}
			if (listView1.Tag == "GGS")
			{
				if(! atsList.currentATSData.ggs.IsUserDataPresent()) 
				{
					label1.Text="";
					listView1.Clear();
					return;
				}
				RefreshGGS();
			}
			if(listView1.Tag == "Names")
			{
				if(!atsList.currentATSData.names.IsUserDataPresent()) 
				{
					label1.Text="";
					listView1.Clear();
					return;
				}
				RefreshNames();
			}
			if(listView1.Tag == "Redirect")
			{
				if(! atsList.currentATSData.redirect.IsUserDataPresent()) 
				{
					label1.Text="";
					listView1.Clear();
					return;
				}
				RefreshRedirect();
			}
			if(listView1.Tag == "GlobExtNum")
			{
				if(!atsList.currentATSData.globalPhBook.IsUserDataPresent()) 
				{
					label1.Text="";
					listView1.Clear();
					return;
				}
				RefreshGlobExtNum();
			}
			if(listView1.Tag == "PrgNum")
			{
				if(!atsList.currentATSData.prgNum.IsUserDataPresent())
				{
					label1.Text="";
					listView1.Clear();
					return;
				}
				// The program-number table is built here rather than in a separate Refresh method.
				// It has four columns and one row per prgNum.userArray entry, and each row's Tag
				// is that entry's array index.
				int ix;
				string[] sa = {"","","",""};
				// okCancelPanel is enabled only on this path; none of the other branches in this
				// method touch it.
				okCancelPanel.Enabled = true;

				listView1.Tag = "PrgNum";
				if(listView1.Columns.Count>0) listView1.Columns.Clear();
				listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());
				listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());
				listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());
				listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());

				listView1.Columns[0].Width = 60;
				listView1.Columns[0].Text = "Апп.";
				listView1.Columns[1].Width = 60;
				listView1.Columns[1].Text = "Прг.";
				listView1.Columns[2].Width = 200;
				listView1.Columns[2].Text = "Имя";
				listView1.Columns[3].Width = 200;
				listView1.Columns[3].Text = "Name";
				
				listView1.Items.Clear();
				for(ix=0;ix<atsList.currentATSData.prgNum.userArray.Count;ix++)
				{
					listView1.ForeColor = System.Drawing.SystemColors.ControlText;
					// Each row has its own try block. If a lookup throws, a message shows the row
					// index, the cells collected so far and the exception text. The loop then
					// continues with the next index, so one failing entry does not stop the
					// remaining rows.
					try
					{
						sa[0]= atsList.currentATSData.prgNum.userArray[ix].port.appNum;
						sa[1]= atsList.currentATSData.prgNum.GetPrgNum(ix);
						sa[2]= atsList.currentATSData.names.GetRName(atsList.currentATSData.prgNum.userArray[ix].port.serialNum);
						sa[3]= atsList.currentATSData.names.GetEName(atsList.currentATSData.prgNum.userArray[ix].port.serialNum);
						System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem(sa);
						lvi.Tag = ix;
						// Entries whose isPresent flag is false are still listed but drawn in
						// light gray.
						if(!atsList.currentATSData.prgNum.userArray[ix].isPresent) lvi.ForeColor = System.Drawing.Color.LightGray;
						listView1.Items.Add(lvi);
					}
					catch(Exception ex)
					{
						string s =  "Form1.TreeView.DoubleClick(On ProgNum): ix=";
						s += ix.ToString();
						s += ", ";
						s += sa[0];
						s += ", ";
						s += sa[1];
						s += ", ";
						s += sa[2];
						s += ", ";
						s += sa[3];
						s += ", ";
						s += ex.Message;
						System.Windows.Forms.MessageBox.Show(s);
					}
				}
			}
			// For IPSettings there is only the empty-data check: if data exists, the view keeps
			// whatever RefreshVoIPList or another caller last drew.
			if(listView1.Tag == "IPSettings")
			{
				if(! atsList.currentATSData.ipSettings.IsUserDataPresent()) 
				{	label1.Text="";
					listView1.Clear();
					return;
				}
			}
			// The four tags e10 to e13 all depend on the single e1 table, so one emptiness check
			// covers all of them, and nothing is redrawn when data exists.
			if((listView1.Tag == "e10")||(listView1.Tag == "e11")||(listView1.Tag == "e12")||(listView1.Tag == "e13"))
			{
				if(!atsList.currentATSData.e1.IsUserDataPresent())
				{
					label1.Text="";
					listView1.Clear();
					return;
				}
			}
		}
		
		/// <summary>
		/// Builds one row per sl.userList entry. The row shows the port number, the two names
		/// looked up by serial number, and the SL groups that include the port, and its Tag is the
		/// port's appNum.
		/// </summary>
		public void RefreshSL()
		{
			if(listView1.Columns.Count>0) listView1.Columns.Clear();
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());

			listView1.Columns[0].Width = 60;
			listView1.Columns[0].Text = "Апп.";
			listView1.Columns[1].Width = 200;
			listView1.Columns[1].Text = "Имя";
			listView1.Columns[2].Width = 200;
			listView1.Columns[2].Text = "Name";
			listView1.Columns[3].Width = 200;
			listView1.Columns[3].Text = "Группы СЛ";
		
			listView1.Items.Clear();
			string[] sa = {"","","",""};
			for(int ix=0;ix<atsList.currentATSData.sl.userList.Count;ix++)
			{
				sa[0]=atsList.currentATSData.sl.userList[ix].thisSL.SLAppNum;
				sa[1]=atsList.currentATSData.names.GetRName(atsList.currentATSData.sl.userList[ix].thisSL.serialNum);
				sa[2]=atsList.currentATSData.names.GetEName(atsList.currentATSData.sl.userList[ix].thisSL.serialNum);
				// GetSLGroupListInclusivePort takes an int, so appNum must hold an integer string.
				// Otherwise Convert.ToInt32 throws a FormatException.
				sa[3]=atsList.currentATSData.slGroup.GetSLGroupListInclusivePort( System.Convert.ToInt32(atsList.currentATSData.sl.userList[ix].thisSL.appNum) );
				System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem(sa);
				lvi.Tag = atsList.currentATSData.sl.userList[ix].thisSL.appNum;
				listView1.ForeColor= System.Drawing.SystemColors.ControlText;
				// A port whose appNum is not found in atsStructure.existAnalogSLList
				// (FindIndexOfApp returns -1) is drawn light gray.
				if(atsList.currentATSData.atsStructure.existAnalogSLList.FindIndexOfApp(lvi.Tag.ToString())==-1)
				{
					lvi.ForeColor= System.Drawing.Color.LightGray;
				}
				listView1.Items.Add(lvi);
			}
		}
		
		/// <summary>
		/// The row count comes from status.maxDFNum, not from the number of assigned entries, so
		/// every slot appears. The slot number is 1-based with two digits: index 0 shows "01" and
		/// index 11 shows "12". Each row's Tag is the slot index.
		/// </summary>
		public void RefreshDF()
		{
			if(listView1.Columns.Count>0) listView1.Columns.Clear();
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());

			listView1.Columns[0].Width = 80;
			listView1.Columns[0].Text = "№ Дмф.";
			listView1.Columns[1].Width = 60;
			listView1.Columns[1].Text = "Апп.";
			listView1.Columns[2].Width = 60;
			listView1.Columns[2].Text = "Прг.";
			listView1.Columns[3].Width = 200;
			listView1.Columns[3].Text = "Имя";
			listView1.Columns[4].Width = 200;
			listView1.Columns[4].Text = "Name";
			
			listView1.Items.Clear();
			string[] sa = {"","","","",""};
			
			for(int ix=0;ix<atsList.currentATSData.status.maxDFNum;ix++)
			{
				sa[0]= (ix+1).ToString("D2");
				// The port cell is reset for every slot so an unassigned slot does not inherit the
				// previous row's port. The program-number cell sa[2] is never filled here.
				sa[1]="";
				sa[2]="";
				listView1.ForeColor= System.Drawing.SystemColors.ControlText;
				// A null port means the slot is unassigned. Its name cells are blanked; otherwise
				// the names are looked up by the port's appNum.
				if(atsList.currentATSData.df.userArray[ix].port != null)
				{
					sa[1]= atsList.currentATSData.df.userArray[ix].port.appNum;
					sa[3]= atsList.currentATSData.names.GetRName(sa[1]);
					sa[4]= atsList.currentATSData.names.GetEName(sa[1]);
				}
				else
				{
					sa[3]= "";
					sa[4]= "";
				}
				System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem(sa);
				lvi.Tag = ix;
				listView1.Items.Add(lvi);
			}
		}

		/// <summary>
		/// Builds one row per direction table up to status.maxDirectionsNum. Each row shows a
		/// 1-based two-digit number, the table length from GetTableLengthInALs, and the table name
		/// from tableNames, with the 0-based index as the row's Tag.
		/// </summary>
		public void RefreshDirections()
		{
			if(listView1.Columns.Count>0) listView1.Columns.Clear();
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());

			listView1.Columns[0].Width = 160;
			listView1.Columns[0].Text = "№ таблицы наведения";
			listView1.Columns[1].Width = 40;
			listView1.Columns[1].Text = "АЛ";
			listView1.Columns[2].Width = 220;
			listView1.Columns[2].Text = "Имя таблицы";

			listView1.Items.Clear();
			int i,j;
			string[] sa = {"","",""};
			for(i=0;i<atsList.currentATSData.status.maxDirectionsNum;i++)
			{
				sa[0]= (i+1).ToString("D2");
				j=atsList.currentATSData.directionsTable.GetTableLengthInALs(i);
				listView1.ForeColor= System.Drawing.SystemColors.ControlText;
				// The length maps to text as follows: 0 gives an empty cell, a positive value such
				// as 3 gives "3", and any negative result gives "?".
				if(j==0)
				{
					sa[1] = "";
				}
				else
				if(j>0)
				{
					sa[1] = j.ToString();
				}
				else
				{
					sa[1] = "?";
				}
				sa[2] = atsList.currentATSData.tableNames.GetDirectionTableName(i);
				System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem(sa);
				lvi.Tag = i;
				listView1.Items.Add(lvi);
			}
		}

		/// <summary>
		/// The whole build is inside one try block. Any exception shows an error box and clears the
		/// items, leaving the new column headers with no rows.
		/// </summary>
		public void RefreshAL()
		{
			try
			{
				if(listView1.Columns.Count>0) listView1.Columns.Clear();
				listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());
				listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());
				listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());
				listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());

				listView1.Columns[0].Width = 90;
				listView1.Columns[0].Text = "Апп.";
				listView1.Columns[1].Width = 80;
				listView1.Columns[1].Text = "Прг.";
				listView1.Columns[2].Width = 200;
				listView1.Columns[2].Text = "Имя";
				listView1.Columns[3].Width = 200;
				listView1.Columns[3].Text = "Name";
				listView1.Items.Clear();
				string[] sa = {"","","",""};
				for(int ix=0;ix<atsList.currentATSData.al.userArray.Length;ix++)
				{
					sa[0] = atsList.currentATSData.al.userArray[ix].thisPort.appNum;
					sa[1] = "";
					// The program number is looked up by appNum only when prgNum.userArray exists;
					// without it the column stays empty.
					if(atsList.currentATSData.prgNum.userArray != null) sa[1]= atsList.currentATSData.prgNum.GetPrgNum(atsList.currentATSData.al.userArray[ix].thisPort.appNum);
					sa[2]= atsList.currentATSData.names.GetRName(atsList.currentATSData.al.userArray[ix].thisPort.serialNum);
					sa[3]= atsList.currentATSData.names.GetEName(atsList.currentATSData.al.userArray[ix].thisPort.serialNum);
					System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem(sa);
					lvi.Tag = atsList.currentATSData.al.userArray[ix].thisPort.appNum;
					listView1.ForeColor= System.Drawing.SystemColors.ControlText;
					// Gray marking applies only when options.realConfig is false. Then ports that
					// IsRealAllALNumber rejects are dimmed; with realConfig on, every row keeps
					// the normal colour.
					if(!atsList.options.realConfig && !atsList.currentATSData.atsStructure.IsRealAllALNumber( atsList.currentATSData.al.userArray[ix].thisPort.appNum ) )
					{
					 	lvi.ForeColor= System.Drawing.Color.LightGray;
					}
					listView1.Items.Add(lvi);
				}
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("Произошла ошибка при выводе списка АЛ.", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				listView1.Items.Clear();
			}
		}
		
		/// <summary>
		/// Sets the Tag to GroupAL itself, so the view is tagged correctly even when this method is
		/// called directly and not through RefreshEvery.
		/// </summary>
		public void  RefreshGroupAL()
		{
			listView1.Tag = "GroupAL";
			if(listView1.Columns.Count >0) listView1.Columns.Clear();
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());

			listView1.Columns[0].Width = 90;
			listView1.Columns[0].Text = "№ группы АЛ";
			listView1.Columns[1].Width = 40;
			listView1.Columns[1].Text = "АЛ";
			listView1.Columns[2].Width = 200;
			listView1.Columns[2].Text = "Имя группы АЛ";
			
			listView1.Items.Clear();
			int i,j;
			string[] sa = {"","",""};
			for(i=0;i<atsList.currentATSData.groupAL.userArray.Length;i++)
			{
				// Group numbers displayed start at 10: array index 0 appears as "10" and index 5
				// as "15". The Tag keeps the 0-based index.
				sa[0] = (i+10).ToString();
				// GetALQuantityByGroup receives the whole atsList. Its result maps to the cell
				// exactly as in RefreshDirections: 0 is blank, a positive value is shown, and a
				// negative value shows "?".
				j=atsList.currentATSData.groupAL.GetALQuantityByGroup(i, atsList);
				listView1.ForeColor= System.Drawing.SystemColors.ControlText;
				if(j==0)
				{
					sa[1] = "";
				}
				else
				if(j>0)
				{
					sa[1] = j.ToString();
				}
				else
				{
					sa[1] = "?";
				}
				sa[2] = atsList.currentATSData.tableNames.GetALGroupName(i);
				System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem(sa);
				lvi.Tag = i;
				listView1.Items.Add(lvi);
			}
		}
		
		/// <summary>
		/// The number of rows is status.maxDFNum, and ggs.userArray is indexed by the same ix, so
		/// that array must hold at least that many entries. Displayed numbers start at 540: index 0
		/// shows "540".
		/// </summary>
		public void RefreshGGS()
		{
			if(listView1.Columns.Count>0) listView1.Columns.Clear();
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());

			listView1.Columns[0].Width = 100;
			listView1.Columns[0].Text = "№ группы ГГС";
			listView1.Columns[1].Width = 200;
			listView1.Columns[1].Text = "Состав группы";
			listView1.Columns[2].Width = 200;
			listView1.Columns[2].Text = "Имя группы ГГС";

			listView1.Items.Clear();
			int ix;
			string[] sa = {"","",""};
			for(ix=0;ix<atsList.currentATSData.status.maxDFNum;ix++)
			{
				sa[0]= (ix+540).ToString();
				sa[1]="";
				int jx;
				for(jx=0;jx<atsList.currentATSData.ggs.userArray[ix].portArray.Count; jx++)
				{
					// Members are joined with a trailing separator after each one: ports 12 and 15
					// give "12 ; 15 ; ". A group with no members gets an empty cell.
					sa[1]+=atsList.currentATSData.ggs.userArray[ix].portArray[jx].ToString() + " ; ";
				}
				// The group name is the stored comment of kind GGS at index ix, sub-index 0.
				sa[2]= atsList.currentATSData.Comments.GetComment(TATSData.EN_COMMENTS.GGS,ix,0);
				System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem(sa);
				lvi.Tag = ix;
				listView1.Items.Add(lvi);
				listView1.ForeColor= System.Drawing.SystemColors.ControlText;
			}
		}
		
		/// <summary>
		/// Lists the global external numbers with their dialing prefix, stored number and comment.
		/// The stride through the table depends on allSys.ExtNumsPlan, and these rows are added
		/// without a Tag.
		/// </summary>
		public void RefreshGlobExtNum()
		{
			if(listView1.Columns.Count>0) listView1.Columns.Clear();
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());

			listView1.Columns[0].TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			listView1.Columns[0].Width = 45;
			listView1.Columns[0].Text = "№";
			listView1.Columns[1].Width = 150;
			listView1.Columns[1].Text = "Номер для набора";
			listView1.Columns[2].Width = 200;
			listView1.Columns[2].Text = "Комментарий";

			listView1.Items.Clear();
			string[] myStr = new string[]{"","",""};
			int difLimit;
			// Plan 3 shows every tenth entry and plan 4 shows every entry. Any other plan value
			// shows an error box and falls back to stepping by 1.
			int usedPlan=atsList.currentATSData.allSys.ExtNumsPlan;
			switch(usedPlan)
			{
			case 3:
				difLimit=10;
				break;
			case 4:
				difLimit=1;
				break;
			default:
				System.Windows.Forms.MessageBox.Show("Ошибочный план нумерации направлений (откорректируйте его в общесистемных установках)",
					"Ошибка",
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Error);
				difLimit=1;
				break;
			}
			// ix runs from 0 up to MAX_NUMBER_IN_GLOB_EXT_NUM in steps of difLimit. GetExtNum and
			// GetComment are both called with ix, so row positions and table indexes differ under
			// plan 3.
			for(int ix=0;ix<OtherFunc.TCONST.MAX_NUMBER_IN_GLOB_EXT_NUM;ix=ix+difLimit)
			{
				// The prefix is "0" followed by ix+700. Under plan 4, ix 5 gives "0705". Under
				// plan 3 the last digit is dropped, so ix 0 gives "070" and ix 10 gives "071".
				myStr[0] = "0" + System.Convert.ToString(ix+700);
				if(usedPlan==3) 
				{
					myStr[0]=myStr[0].Remove(myStr[0].Length-1); 
				}
				myStr[1] = atsList.currentATSData.globalPhBook.GetExtNum(ix);
				myStr[2] = atsList.currentATSData.Comments.GetComment(TATSData.EN_COMMENTS.GlobExtNum, 0, ix);
				listView1.Items.Add(new System.Windows.Forms.ListViewItem(myStr));
				listView1.ForeColor= System.Drawing.SystemColors.ControlText;
			}
		}
		/// <summary>
		/// Lists directions taken from slGroup.userArray. Each row shows the truncated group name,
		/// its member list, its routing plan and its comment, with a stride set by
		/// allSys.DirectsPlan.
		/// </summary>
		public void RefreshRoutes()
		{
			if(listView1.Columns.Count>0) listView1.Columns.Clear();
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());

			listView1.Columns[0].TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			listView1.Columns[0].Width = 100;
			listView1.Columns[0].Text = "Направление";
			listView1.Columns[1].Width = 300;
			listView1.Columns[1].Text = "Список СЛ группы по умолчанию";
			listView1.Columns[2].Width = 50;
			listView1.Columns[2].Text = "План";
			listView1.Columns[3].Width = 200;
			listView1.Columns[3].Text = "Имя";
			listView1.Items.Clear();
			listView1.Tag = "Routes";

			string[] myStr = new string[]{"","","",""};
			int difLimit;
			int usedPlan=atsList.currentATSData.allSys.DirectsPlan;
			// Plan 2 visits every tenth group and plan 3 visits every group. Any other value
			// reports an error and uses a step of 1.
			switch(usedPlan)
			{
			case 2:
				difLimit=10;
				break;
			case 3:
				difLimit=1;
				break;
			default:
				System.Windows.Forms.MessageBox.Show("Ошибочный план нумерации направлений (откорректируйте его в общесистемных установках)",
					"Ошибка",
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Error);
				difLimit=1;
				break;
			}
			for(int ix=0;ix<atsList.currentATSData.slGroup.userArray.Length;ix=ix+difLimit)
			{
				myStr[0]=atsList.currentATSData.slGroup.userArray[ix].name;
				listView1.ForeColor= System.Drawing.SystemColors.ControlText;
					// The plan value doubles as the name length: under plan 2 a name "415" becomes
					// "41", while names no longer than the plan are kept whole.
					if(myStr[0].Length>usedPlan)	myStr[0]=myStr[0].Remove(usedPlan); 
					myStr[1]=atsList.currentATSData.slGroup.userArray[ix].slList.GetSLAppString(";");
					// NO_ROUTING_PLAN leaves the cell blank. Any other plan index is shown 1-based
					// with two digits, so index 0 shows "01".
					if (atsList.currentATSData.slGroup.userArray[ix].RoutingPlan != TATSData.TSLGroup.NO_ROUTING_PLAN)
					{
						myStr[2] = (atsList.currentATSData.slGroup.userArray[ix].RoutingPlan+1).ToString("D2");
					}
					else
					{
						myStr[2] = "";
					}
				// The comment and the row Tag both use the array index ix, not the row position.
				// Under plan 2 the second row therefore has Tag 10.
				myStr[3] = atsList.currentATSData.Comments.GetComment(TATSData.EN_COMMENTS.Directions, ix, 0);
				System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem(myStr);
				lvi.Tag = ix;
				listView1.Items.Add(lvi);
			}
		}
		/// <summary>
		/// Lists every SL group with its name, its member port numbers joined by ";" through
		/// GetSLAppString, and the group name from tableNames. The Tag is the group's array index.
		/// </summary>
		public void RefreshSLGroup()
		{
			if(listView1.Columns.Count>0) listView1.Columns.Clear();
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());

			listView1.Columns[0].TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			listView1.Columns[0].Width = 90;
			listView1.Columns[0].Text = "№ группы";
			listView1.Columns[1].Width = 375;
			listView1.Columns[1].Text = "Список СЛ";
			listView1.Columns[2].Width = 200;
			listView1.Columns[2].Text = "Имя";
			listView1.Items.Clear();
			listView1.Tag = "SLGroup";
			string[] myStr = new string[]{"","",""};
			for(int ix=0;ix<atsList.currentATSData.slGroup.userArray.Length;ix++)
			{
				myStr[0]=atsList.currentATSData.slGroup.userArray[ix].name;
				myStr[1]=atsList.currentATSData.slGroup.userArray[ix].slList.GetSLAppString(";");
				myStr[2]=atsList.currentATSData.tableNames.GetSLGroupName(ix);
				System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem(myStr);
				lvi.Tag = ix;
				listView1.Items.Add(lvi);
				listView1.ForeColor= System.Drawing.SystemColors.ControlText;
			}
		}
		
		/// <summary>
		/// Names are stored in two levels: names.userArray holds groups and each group's namesArray
		/// holds entries. Every entry of an included group becomes one row showing the port number,
		/// program number, port type and the two names.
		/// </summary>
		public void RefreshNames()
		{
			if(listView1.Columns.Count > 0) listView1.Columns.Clear();
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());

			listView1.Columns[0].TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			listView1.Columns[0].Width = 60;
			listView1.Columns[0].Text = "Порт";
			listView1.Columns[1].Width = 60;
			listView1.Columns[1].Text = "Прг.";
			listView1.Columns[2].Width = 50;
			listView1.Columns[2].Text = "Тип";
			listView1.Columns[3].Width = 210;
			listView1.Columns[3].Text = "Имя";
			listView1.Columns[4].Width = 210;
			listView1.Columns[4].Text = "Name";
			
			listView1.Items.Clear();
			string[] myStr = new string[]{"","","","",""};
			for(int ix=0;ix<atsList.currentATSData.names.userArray.Length;ix++)
			{
				listView1.ForeColor= System.Drawing.SystemColors.ControlText;
				// The non-short-circuit | evaluates both operands. A group is listed when it is
				// present or when realConfig is off, so in a real configuration absent groups are
				// skipped entirely.
				if(atsList.currentATSData.names.userArray[ix].present|!atsList.options.realConfig)
				{
					for(int j=0;j<atsList.currentATSData.names.userArray[ix].namesArray.Length;j++)
					{
						myStr[0]=atsList.currentATSData.names.userArray[ix].namesArray[j].port.appNum;
						myStr[1]=atsList.currentATSData.prgNum.GetPrgNum(myStr[0]);
						myStr[2]=atsList.currentATSData.names.userArray[ix].namesArray[j].port.portType.ToString();
						myStr[3]=atsList.currentATSData.names.userArray[ix].namesArray[j].rName;
						myStr[4]=atsList.currentATSData.names.userArray[ix].namesArray[j].eName;
						System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem(myStr);
						// Outside a real configuration, ports that IsRealPortNumber rejects are
						// shown but dimmed.
						if(!atsList.options.realConfig && !atsList.currentATSData.atsStructure.IsRealPortNumber(myStr[0]) )
						{
						 		lvi.ForeColor= System.Drawing.Color.LightGray;
						}
						// The Tag here is the port's serialNum, unlike most tables in this file,
						// which tag rows with an index or an appNum.
						lvi.Tag = atsList.currentATSData.names.userArray[ix].namesArray[j].port.serialNum;
						listView1.Items.Add(lvi);
					}
				}
			}
		}
		

		
		/// <summary>
		/// Lists each redirect entry as source port, names, arrow, target port and names. It also
		/// repairs problems found while walking the redirect chain; after a repair it redraws the
		/// list and returns.
		/// </summary>
		public void RefreshRedirect()
		{
			if(listView1.Columns.Count>0) listView1.Columns.Clear();
			listView1.Tag = "Redirect";
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());
			
			listView1.Columns[0].TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			listView1.Columns[0].Width = 100;
			listView1.Columns[0].Text = "Порт";
			listView1.Columns[1].Width = 210;
			listView1.Columns[1].Text = "Имя - Name";
			listView1.Columns[2].Width = 30;
			listView1.Columns[2].Text = "";
			listView1.Columns[3].Width = 100;
			listView1.Columns[3].Text = "Порт";
			listView1.Columns[4].Width = 210;
			listView1.Columns[4].Text = "Имя - Name";

			listView1.Items.Clear();
			// The arrow in cell 2 is set once and never overwritten; the ListViewItem constructor
			// builds its subitems from the array's current contents, so refilling the other cells
			// for each row does not change rows already added.
			string[] myStr = new string[]{"","","=>","",""};
			for(int ix=0;ix<atsList.currentATSData.redirect.userArray.Length;ix++)
			{
				string s1;
				string s;
				s1=atsList.currentATSData.redirect.userArray[ix].thisPort.appNum;
				listView1.ForeColor= System.Drawing.SystemColors.ControlText;
				// With realConfig on, entries whose port is not accepted by IsRealAllALNumber are
				// skipped entirely rather than dimmed.
				if(atsList.options.realConfig && !atsList.currentATSData.atsStructure.IsRealAllALNumber(s1) )
				{
					continue;
				}
				s = atsList.currentATSData.names.GetRName(s1);
				s+=" - ";
				s+=atsList.currentATSData.names.GetEName(s1);
				myStr[1] = s;
				if(atsList.currentATSData.prgNum.userArray!=null)
				{
					s=atsList.currentATSData.prgNum.GetPrgNum(s1);
				}
				// When s is non-empty it is appended in parentheses: port "205" with s "31" is
				// shown as "205 (31)".
				if(s.Length>0)
				{
					s1+=" (";
					s1+=s;
					s1+=")";
				}
				myStr[0] = s1;
					
				if(atsList.currentATSData.redirect.userArray[ix].redirectPort != null)
				{
					s1=atsList.currentATSData.redirect.userArray[ix].redirectPort.appNum;
					// GetNextRedirect is applied to the immediate target. Its result is either a
					// port number to display or one of the markers "InTheRound" and "NotFound",
					// which are checked next.
					s1=atsList.currentATSData.redirect.GetNextRedirect(0,s1);
					// After a warning, the source entry's redirect is cleared and marked Changed.
					// The list is then rebuilt by a recursive call, and this call returns at once
					// so its partial rows are not extended.
					if(s1 == "InTheRound")
					{
						s="Порт ";
						s+=myStr[0];
						s+=" попал в некорректную цепочку переадресации. Переадресация отменена.";
						System.Windows.Forms.MessageBox.Show(s, "Внимание!");
						atsList.currentATSData.redirect.userArray[ix].redirectPort=null;
						atsList.currentATSData.redirect.userArray[ix].Changed=true;
						RefreshRedirect();
						return;
					}
					if(s1 == "NotFound")
					{
						// BuildRedirectChain returns the chain of cells starting at this entry.
						// The last cell's US_ix points into userArray at the entry whose
						// redirectPort holds the missing end port named in the question.
						List<TATSData.TRedirect.redirect_cell> myCell=atsList.currentATSData.redirect.BuildRedirectChain(atsList.currentATSData.redirect.userArray[ix]);
						s=myStr[0];
						s+="=>";
						s1=atsList.currentATSData.redirect.userArray[myCell[myCell.Count-1].US_ix].redirectPort.appNum;
						s+=s1;
						// Answering Yes clears that last link, marks it Changed and rebuilds the
						// list. Answering No keeps the redirect, and column 3 shows the missing
						// end port number.
						if(System.Windows.Forms.MessageBox.Show(s+": конечный порт переадресации не существует. Отменить переадресацию?",
							"Внимание!",
							System.Windows.Forms.MessageBoxButtons.YesNo,
							System.Windows.Forms.MessageBoxIcon.Warning)== 
							System.Windows.Forms.DialogResult.Yes)
						{
							atsList.currentATSData.redirect.userArray[myCell[myCell.Count-1].US_ix].redirectPort=null;
							atsList.currentATSData.redirect.userArray[myCell[myCell.Count-1].US_ix].Changed=true;
							RefreshRedirect();
							return;
						}
						myStr[3]=s1;
					}
					else
					{
						// In the normal case, column 3 shows the port returned by GetNextRedirect
						// with its names. The port number is suffixed with s in parentheses when s
						// is non-empty, as for the source port.
						s=atsList.currentATSData.names.GetRName(s1);
						s+=" - ";
						s+=atsList.currentATSData.names.GetEName(s1);
						myStr[4] = s;
						if(atsList.currentATSData.prgNum.userArray != null)
						{
							s=atsList.currentATSData.prgNum.GetPrgNum(s1);
						}
						if(s.Length>0)
						{
							s1+=" (";
							s1+=s;
							s1+=")";
						}
						myStr[3] = s1;
					}
				}
				else
				{
					myStr[3] = "";
					myStr[4] = "";
				}
				System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem(myStr);
				// Entries whose present flag is false are drawn light gray.
				if(!atsList.currentATSData.redirect.userArray[ix].present) 
				{
					lvi.ForeColor= System.Drawing.Color.LightGray;
				}
				
				// The Tag holds the userArray entry itself rather than an index.
				lvi.Tag = atsList.currentATSData.redirect.userArray[ix];
				listView1.Items.Add(lvi);
			}
		}

		/// <summary>
		/// Shows one column as wide as the list view and two fixed rows labelled with board numbers
		/// 1 and 2, whose Tags are 0 and 1. It also sets the Tag to IPSettings, so a later
		/// RefreshEvery takes the IPSettings branch.
		/// </summary>
		private void RefreshVoIPList()
		{
			if(listView1.Columns.Count>0) listView1.Columns.Clear();
			listView1.Columns.Add(new System.Windows.Forms.ColumnHeader());
			
			listView1.Columns[0].TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			listView1.Columns[0].Width = listView1.Width;
			listView1.Columns[0].Text = "Параметры плат VoIP";
			
			listView1.Items.Clear();
			listView1.Tag = "IPSettings";
			for(int i=0;i<2;i++)
			{
				System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem("Плата " + (i+1));
				
				lvi.Tag = i;
				listView1.Items.Add(lvi);
				listView1.ForeColor= System.Drawing.SystemColors.ControlText;
			}
		}
	}
}
