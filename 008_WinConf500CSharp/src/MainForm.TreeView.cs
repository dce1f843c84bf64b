/*
 * Fills the main list view with whichever configuration table the user opens from the tree, or
 * opens that table's own editor window. A double click on a tree node is routed by the node's Tag
 * string. For list-style tables the handler checks that the table is present, picks a sorter, sets
 * listView1.Tag and the caption in label1, then calls a Refresh method that rebuilds the columns
 * and rows. Editor windows are kept one instance per field and recreated once disposed. Every view
 * reads the shared atsList.currentATSData.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NetworkControls;
using OtherFunc;
using Types;

namespace WinConf500_CSharp
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Shows the three fixed E1 sections as one full-width column. tableNum and g are passed
		/// straight to GetPlateInfo. The whole list is drawn greyed unless the first element of
		/// that plate info equals "E1_S5".
		/// </summary>
		void RefreshE1List(int tableNum,int g)
		{
			// Columns are dropped before rebuilding, because each view in this file sets up its
			// own column layout in the same listView1.
			if(listView1.Columns.Count>0)
				listView1.Columns.Clear();
			listView1.Columns.Add(new ColumnHeader());
			listView1.Columns[0].TextAlign = HorizontalAlignment.Left;
			listView1.Columns[0].Width = listView1.Width ;
			listView1.Columns[0].Text = "Параметры плат E1";
			listView1.Items.Clear();
  
  
			ListViewItem[] E1_items = {new ListViewItem("Параметры потока"),
									   new ListViewItem("Входящие номера"),
									   new ListViewItem("Исходящие номера")};
			if(atsList.currentATSData.atsStructure.GetPlateInfo(tableNum,g)[0]=="E1_S5") 
								listView1.ForeColor=SystemColors.ControlText;
			else listView1.ForeColor=DisabledColor;
			listView1.Items.AddRange(E1_items);
		}
       
		/// <summary>
		/// Builds a fixed 34-row list. Row 0 is the white-list heading, rows 1–24 are the white
		/// lists, row 25 is the black-list heading and rows 26–33 are the black lists.
		/// </summary>
		void RefreshBWLists()
		{
			if(listView1.Columns.Count>0)
				listView1.Columns.Clear();
			// The Tag marks the active view so other handlers can tell which table listView1 is
			// showing.
			listView1.Tag="BWLists";
			listView1.Columns.Add(new ColumnHeader());
			listView1.Columns[0].TextAlign = HorizontalAlignment.Left;
			listView1.Columns[0].Width = 120 ;
			listView1.Columns[0].Text = "";
			listView1.Items.Clear();
			string[] item_text={""};
			// One TBWListsID is filled in for each row and assigned to that row's Tag. listNum
			// holds the list index within its colour.
			TBWListsID id = new TBWListsID();
			ListViewItem item=new ListViewItem();
			for (int i=0;i<34;i++)
			{
				listView1.ForeColor=SystemColors.ControlText;
				if(i==0) 
				{
					item_text[0]="Белые списки.";
					item=new ListViewItem(item_text);
					// listNum -1000 marks a heading row rather than a real list.
					id.listNum=-1000;
					item.Tag=id;
					item.Font=new Font(listView1.Font.Name,8f,FontStyle.Bold);
				}
				else if((i>0)&(i<25))
				{
					// Rows 1–24 get labels 1–24 and listNum 0–23. For example, i=1 gives "Белый
					// список1" with listNum 0.
					item_text[0]="Белый список"+(i-1+1).ToString();
					item=new ListViewItem(item_text);
					id.white=true;
					id.listNum=i-1;
					item.Tag=id;
				}
				else if(i==25)
				{
					item_text[0]="Черные списки.";
					item=new ListViewItem(item_text);
					id.listNum=-1000;
					item.Tag=id;
					item.Font=new Font(listView1.Font.Name,8f,FontStyle.Bold);
				}
				else
				{
					// Rows 26–33 map to black lists 1–8 with listNum 0–7. For example, i=26 gives
					// (26-24-2+1)=1 and listNum 0, and i=33 gives label 8 and listNum 7.
					item_text[0]="Черный список "+(i-24-2+1).ToString();
					item=new ListViewItem(item_text);
					id.listNum=i-24-2;
					id.white=false;
					item.Tag=id;
				}
				listView1.Items.Add(item);
			}
			return;
		}
		/// <summary>
		/// Lists one row per STA key user port: apparatus number, the programme number looked up by
		/// that apparatus number, and the Russian and English port names looked up by the port's
		/// serial number.
		/// </summary>
		void RefreshSTAKeys()
		{
			try
			{
				if(listView1.Columns.Count>0)
					listView1.Columns.Clear();
				listView1.Tag="STAKeys";
				listView1.Columns.Add(new ColumnHeader());
				listView1.Columns.Add(new ColumnHeader());
				listView1.Columns.Add(new ColumnHeader());
				listView1.Columns.Add(new ColumnHeader());
				listView1.Columns[0].Width = 80 ;
				listView1.Columns[0].Text = "Апп.";
				listView1.Columns[1].Width = 80 ;
				listView1.Columns[1].Text = "Прг.";
				listView1.Columns[2].Width = 200 ;
				listView1.Columns[2].Text = "Имя";
				listView1.Columns[3].Width = 200 ;
				listView1.Columns[3].Text = "Name";
				listView1.Items.Clear();
				int i;
				string[] item_text={"","","",""};
				for(i=0;i<atsList.currentATSData.staKeys.GetUserArrayLength();i++)
				{
					item_text[0]=atsList.currentATSData.staKeys.GetUserPort(i).appNum;
					item_text[1]=atsList.currentATSData.prgNum.GetPrgNum(item_text[0]);
					item_text[2]=atsList.currentATSData.names.GetRName(atsList.currentATSData.staKeys.GetUserPort(i).serialNum);
					item_text[3]=atsList.currentATSData.names.GetEName(atsList.currentATSData.staKeys.GetUserPort(i).serialNum);
					ListViewItem NewItem = new ListViewItem(item_text);
					// The port object itself is kept in the Tag, so handlers for this view can
					// read the selected row's port directly.
					NewItem.Tag = atsList.currentATSData.staKeys.GetUserPort(i);
					listView1.ForeColor=SystemColors.ControlText;
					// Ports whose serial number is missing from the structure's hybrid STA list
					// are greyed out, but they stay in the list.
					if(!atsList.currentATSData.atsStructure.GetExistHybridLG_STAList().Present(
						atsList.currentATSData.staKeys.GetUserPort(i).serialNum))
						NewItem.ForeColor=Color.LightGray;
					listView1.Items.Add(NewItem);
				}
			}
			catch(System.Exception Err)
			{
				MessageBox.Show("Произошла ошибка при выводе списка СТА ( "+Err.Message+" ).","",MessageBoxButtons.OK,MessageBoxIcon.Error);
				listView1.Items.Clear();
				return ;
			}
		}
		#region Events

		/// <summary>
		/// Dispatches on the selected node's Tag. Tag is typed object, so each == here compares
		/// references with the string literal, and the node tags must be those same string
		/// instances. Every branch returns after handling its node.
		/// </summary>
		void treeView1_DoubleClick(object sender, EventArgs e)
		{
			if (treeView1.SelectedNode == null) return;
			// treeNodeSelect is stored before the greyed-node check, so it reflects the last node
			// double-clicked even when nothing opens.
			treeNodeSelect=treeView1.SelectedNode;
                    
			// Light-gray nodes act as disabled entries and open nothing.
			if(treeView1.SelectedNode.ForeColor == Color.LightGray ) return;
			if(treeNodeSelect.Tag==null) return;
			// x and y are fields holding the last pointer position. The handler goes on only if
			// the node under that point carries the same Tag as the selected node, so a double
			// click on empty space or on another node does nothing.
			TreeNode nodeAtPoint=treeView1.GetNodeAt(x,y);
			if(nodeAtPoint==null || treeNodeSelect.Tag!=nodeAtPoint.Tag) return;

			if( treeNodeSelect.Tag == "Routes")
			{
				// Routes need the SL group table, so that is the table checked before routes are
				// shown.
				if(atsList.currentATSData.slGroup!=null && atsList.currentATSData.slGroup.IsUserDataPresent())
				{
					// Table views use itemComparer so their columns can be sorted. The E1,
					// black/white list and IP views below set the sorter to null so that their
					// fixed row order is kept.
					listView1.ListViewItemSorter = itemComparer;
					listView1.Tag="Routes";
					RefreshRoutes();
					label1.Text="Направления";
					return;
				}
				else
				{
					MessageBox.Show("Отсутствует таблица групп СЛ.","",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
			}
			if( treeNodeSelect.Tag == "STAKeys")
			{
				if(atsList.currentATSData.staKeys.IsUserDataPresent())
				{
					listView1.ListViewItemSorter = itemComparer;
					listView1.Tag="STAKeys";
					label1.Text="Клавишы СТА";
					RefreshSTAKeys();
					return;
				}
				else
				{
					MessageBox.Show("Отсутствует таблица клавиш СТА. Возможно в данной конфигурации нет ни платы SAP223, ни AP62.","",
						MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
			}
			if( treeNodeSelect.Tag == "QuickConf")
			{
				if(atsList.currentATSData.quick_conf.IsUserDataPresent())
				{
					listView1.ListViewItemSorter = itemComparer;
					listView1.Tag="QuickConf";
					label1.Text="Быстрые конференции";
					RefreshQuickConfs();
					return;
				}
				else
				{
					MessageBox.Show("Отсутствует таблица программных номеров.","",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
			}
			if( treeNodeSelect.Tag == "Redirect")
			{
				try
				{
					// The value read is discarded. Reading userArray only tests that the redirect
					// table exists: an exception here is treated as a missing table.
					TRedirectTableData rd=atsList.currentATSData.redirect.userArray;
					listView1.ListViewItemSorter = itemComparer;
				}
				catch(Exception Err)
				{
					MessageBox.Show("Отсутствует таблица переадресаций ("+Err.Message+").","",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
				listView1.Tag="Redirect";
				label1.Text="Таблица переадресаций";
				RefreshRedirect();
				return;
			}
			if( treeNodeSelect.Tag == "GroupAL")
			{
				if(atsList.currentATSData.groupAL.IsUserDataPresent())
				{
					listView1.ListViewItemSorter = itemComparer;
					listView1.Tag="GroupAL";
					label1.Text="Группы АЛ";
					RefreshGroupAL();
					return;
				}
				else
				{
					MessageBox.Show("Отсутствует таблица групп АЛ.","",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
			}
			if( treeNodeSelect.Tag == "SLGroup")
			{
				try
				{
					// Same existence probe as for redirects: reading userArray either succeeds or
					// throws, and a throw aborts with an error message.
					TSLGroupData sg=atsList.currentATSData.slGroup.userArray;
				}
				catch(Exception Err)
				{
					MessageBox.Show("Отсутствует таблица групп СЛ ("+Err.Message+").","",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
				listView1.ListViewItemSorter = itemComparer;
				listView1.Tag="SLGroup";
				label1.Text="Группы СЛ";
				RefreshSLGroup();
				return;
			}
			if( treeNodeSelect.Tag == "AnalogAL")
			{
				if(atsList.currentATSData.al.IsUserDataPresent())
				{
					listView1.ListViewItemSorter = itemComparer;
					listView1.Tag="AnalogAL";
					label1.Text="АЛ";
					RefreshAL();
					return;
				}
				else
				{
					MessageBox.Show("Отсутствует таблица АЛ.","",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
			}
			if( treeNodeSelect.Tag == "Names")
			{
				if(atsList.currentATSData.names.IsUserDataPresent())
				{
					// Port names are edited in universalTextBox, which is limited to 23 characters
					// for this view.
					universalTextBox.MaxLength=23;
					listView1.ListViewItemSorter = itemComparer;
					listView1.Tag="Names";
					label1.Text="Имена портов";
					RefreshNames();
					return;
				}
				else
				{
					MessageBox.Show("Отсутствует таблица имен портов.","",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
			}
			if( treeNodeSelect.Tag == "Df")
			{
				try
				{
					TDfData dd=atsList.currentATSData.df.userArray;
				}
				catch(Exception Err)
				{
					MessageBox.Show("Отсутствует таблица домофонов ("+Err.Message+").","",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
				listView1.ListViewItemSorter = itemComparer;
				listView1.Tag="Df";
				label1.Text="Домофоны";
				RefreshDF();
				return;
			}
			if( treeNodeSelect.Tag == "SL")
			{
				if(atsList.currentATSData.sl.IsUserDataPresent())
				{
					listView1.ListViewItemSorter = itemComparer;	
					listView1.Tag="SL";
					label1.Text="СЛ";
					RefreshSL();
					return;
				}
				else
				{
					MessageBox.Show("Отсутствует таблица СЛ.","",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
			}
			if( treeNodeSelect.Tag == "GGS")
			{
				try
				{
					TGGSData d=atsList.currentATSData.ggs.userArray;
				}
				catch(Exception Err)
				{
					MessageBox.Show("Отсутствует таблица ГГС ("+Err.Message+").","",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
				listView1.ListViewItemSorter = itemComparer;
				listView1.Tag="GGS";
				label1.Text="ГГС";
				RefreshGGS();
				return;
			}
            if( treeNodeSelect.Tag == "Directions")
			{
				try
				{
                    TDirectionsTableData d=atsList.currentATSData.directionsTable.userArray;
					listView1.ListViewItemSorter = itemComparer;
					listView1.Tag="Directions";
					label1.Text="Таблицы наведения";
					RefreshDirections();
					return;
				}
				catch(Exception Err)
				{
					MessageBox.Show("Отсутствуют таблицы наведения ("+Err.Message+").","",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
			}
			if( treeNodeSelect.Tag == "GlobExtNum")
			{
				try{
					// Resets the length limit left over from the Names view. 0 means no fixed
					// limit.
					universalTextBox.MaxLength=0;
					if(atsList.currentATSData.globalPhBook!=null)
					{
						listView1.ListViewItemSorter = itemComparer;	
						listView1.Tag="GlobExtNum";
						label1.Text="Общая записная книжка";
						RefreshGlobExtNum();
						return;
					}
					else
					{
						MessageBox.Show("Отсутствует таблица общей записной книжки.","",
							MessageBoxButtons.OK,MessageBoxIcon.Error);
						return;
					}
				}
				catch(Exception Err)
				{
					MessageBox.Show("Отсутствует таблица общей записной книжки ("+Err.Message+").","",
						MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
			}
			if( treeNodeSelect.Tag == "RoutingPlans")
			{
				if(atsList.currentATSData.routing_plans.IsUserDataPresent())
				{
					listView1.ListViewItemSorter = itemComparer;
					label1.Text="Планы маршрутизации";
					listView1.Tag="RoutingPlans";
					RefreshRoutingPlans();
					return;
				}
				else
				{
					MessageBox.Show("Отсутствуют таблицы Планов маршрутизации.","",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
			}
			if( treeNodeSelect.Tag == "RouteNumbers")
			{
				if(atsList.currentATSData.route_numbers.IsUserDataPresent())
				{
					listView1.ListViewItemSorter = itemComparer;
					listView1.Tag="RouteNumbers";
					label1.Text="Таблицы маршрутных номеров";
					RefreshRouteNumbers();
					return;
				}
				else
				{
					MessageBox.Show("Отсутствуют таблицы маршрутных номеров.","",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
			}
			// The programme-number view is built inline rather than through a Refresh method, and
			// it also enables okCancelPanel.
			if(	treeNodeSelect.Tag == "PrgNum")
			{
				if(atsList.currentATSData.prgNum.IsUserDataPresent())
				{
					listView1.ListViewItemSorter = itemComparer;
					okCancelPanel.Enabled=true;
					listView1.Tag="PrgNum";
					label1.Text="Программные номера";
					if(listView1.Columns.Count>0)
						listView1.Columns.Clear();
					listView1.Columns.Add(new ColumnHeader());
					listView1.Columns.Add(new ColumnHeader());
					listView1.Columns.Add(new ColumnHeader());
					listView1.Columns.Add(new ColumnHeader());
					listView1.Columns[0].Width = 60 ;
					listView1.Columns[0].Text = "Апп.";
					listView1.Columns[1].Width = 60 ;
					listView1.Columns[1].Text = "Прг.";
					listView1.Columns[2].Width = 200 ;
					listView1.Columns[2].Text = "Имя";
					listView1.Columns[3].Width = 200 ;
					listView1.Columns[3].Text = "Name";
					listView1.Items.Clear();
					int i;
					string[] item_text={"","","",""};
					for(i=0;i<atsList.currentATSData.prgNum.userArray.Count;i++)
					{
						listView1.ForeColor=SystemColors.ControlText;
						try
						{
							item_text[0]=atsList.currentATSData.prgNum.userArray[i].port.appNum;
							item_text[1]=atsList.currentATSData.prgNum.GetPrgNum(i);
							item_text[2]=atsList.currentATSData.names.GetRName(atsList.currentATSData.prgNum.userArray[i].port.serialNum);
							item_text[3]=atsList.currentATSData.names.GetEName(atsList.currentATSData.prgNum.userArray[i].port.serialNum);
							ListViewItem NewItem = new ListViewItem(item_text);
							// The Tag holds the row index into prgNum.userArray, unlike the STA
							// view, which stores the port object.
							NewItem.Tag=i;
							// Entries flagged as not present stay listed but greyed.
							if(!(atsList.currentATSData.prgNum.userArray[i]).isPresent)
								NewItem.ForeColor=Color.LightGray;
							listView1.Items.Add(NewItem);
						}
						catch(Exception Err)
						{
							string str="Form1.TreeView.DoubleClick(On ProgNum): ix=";
							str+=i.ToString();
							str+=", ";
							str+=item_text[0];
							str+=", ";
							str+=item_text[1];
							str+=", ";
							str+=item_text[2];
							str+=", ";
							str+=item_text[3];
							str+=", ";
							str+=Err.Message;
							
							MessageBox.Show(str);
						}
					}
              
					return;
				}
				else
				{
					MessageBox.Show("Отсутствует таблица программных номеров.","",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
			}
			// The IP settings node switches listView1.Tag to "VoIP", not to the node's own tag.
			if( treeNodeSelect.Tag == "IPSettings" )
			{
				listView1.ListViewItemSorter = null;
				listView1.Tag="VoIP";
				label1.Text="";
				RefreshVoIPList();
				return;
			}

			if(treeNodeSelect.Tag == "BWLists")
			{
				if(atsList.currentATSData.bwLists.IsUserDataPresent())
				{
					listView1.ListViewItemSorter = null;
					listView1.Tag="BWLists";
					label1.Text="Ч/б списки";
					RefreshBWLists();
					return;
				}
				else
				{
					MessageBox.Show("Отсутствует таблица ч/б списков.","",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
			}

			// The four E1 nodes differ only in the (board, p) pair passed to RefreshE1List: e10 is
			// (1,0), e11 is (1,7), e12 is (2,0) and e13 is (2,7). Each checks the whole atsList
			// chain for null before testing the e1 table.
			if( treeNodeSelect.Tag == "e10")
			{
				int btn_num=1,p=0;
				if(atsList!=null && atsList.currentATSData!=null && atsList.currentATSData.e1!=null && 
					atsList.currentATSData.e1.IsUserDataPresent()) 
				{
					listView1.ListViewItemSorter = null;
					listView1.Tag="e10";
					label1.Text="Е1 Плата1 Поток1";
					RefreshE1List(btn_num,p);					
					return;
				}
				else
				{
					MessageBox.Show("Отсутствует таблица Е1["+btn_num+"].","",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
			}
			if( treeNodeSelect.Tag=="e11")
			{
				int btn_num=1,p=7;
				if(atsList!=null && atsList.currentATSData!=null && atsList.currentATSData.e1!=null && 
					atsList.currentATSData.e1.IsUserDataPresent()) 
				{
					listView1.ListViewItemSorter = null;
					listView1.Tag="e11";
					label1.Text="Е1 Плата1 Поток2";
					RefreshE1List(btn_num,p);					
					return;
				}
				else
				{
					MessageBox.Show("Отсутствует таблица Е1["+btn_num+"].","",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
			}
			if( treeNodeSelect.Tag == "e12")
			{
				int btn_num=2,p=0;
				if(atsList!=null && atsList.currentATSData!=null && atsList.currentATSData.e1!=null && 
					atsList.currentATSData.e1.IsUserDataPresent()) 
				{
					listView1.ListViewItemSorter = null;
					listView1.Tag="e12";
					label1.Text="Е1 Плата2 Поток1";
					RefreshE1List(btn_num,p);					
					return;
				}
				else
				{
					MessageBox.Show("Отсутствует таблица Е1["+btn_num+"].","",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
			}
			if( treeNodeSelect.Tag=="e13")
			{
				int btn_num=2,p=7;
				if(atsList!=null && atsList.currentATSData!=null && atsList.currentATSData.e1!=null && 
					atsList.currentATSData.e1.IsUserDataPresent()) 
				{
					listView1.ListViewItemSorter = null;
					listView1.Tag="e13";
					label1.Text="Е1 Плата2 Поток2";
					RefreshE1List(btn_num,p);					
					return;
				}
				else
				{
					MessageBox.Show("Отсутствует таблица Е1["+btn_num+"].","",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
			}
			if( treeNodeSelect.Tag=="CalendarATS")
			{
				CalendarExceptionShow();
				return;
			}
			// Opens the synchronisation window as a single instance. A new form is created when
			// none exists or the old one was closed (disposed). Otherwise the live one gets the
			// current atsList and is brought forward and restored.
			if( treeNodeSelect.Tag=="e1SynchParams")
			{
				if(e1SyncForm==null)
				{
					e1SyncForm = new E1SynchroForm();
					e1SyncForm.AtsList=this.atsList;
					e1SyncForm.Show();
				}	
				else
				{
					if(e1SyncForm.IsDisposed)
					{
						e1SyncForm = new E1SynchroForm();
						e1SyncForm.AtsList=this.atsList;
						e1SyncForm.Show();
					}
					else 
					{
						e1SyncForm.AtsList=this.atsList;
						e1SyncForm.Select();
						e1SyncForm.WindowState=FormWindowState.Normal;
					}
				}
				return;
			}
			// If atsList itself is null this branch returns without any message. A null
			// currentATSData shows the missing-table error.
			if( treeNodeSelect.Tag=="AllSysSettings")
			{
				if(atsList!=null)
					if(atsList.currentATSData!=null)
					{
						if(atsList.currentATSData.allSys.IsUserDataPresent())
						{
							// Same single-instance rule as the other editor windows. mainForm is
							// passed in so the settings form can call back into this form.
							if(ReferenceEquals(allSysForm,null))
							{
								allSysForm=new TAllSysForm();
								allSysForm.atsList=atsList;
								allSysForm.mainForm=this;
								allSysForm.Show();
							}	
							else
							{
								if (allSysForm.IsDisposed)
								{
									allSysForm=new TAllSysForm();
									allSysForm.mainForm=this;
									allSysForm.atsList=atsList;
									allSysForm.Show();
								}
								else 
								{
									allSysForm.mainForm=this;
									allSysForm.atsList=atsList;
									allSysForm.Select();
									allSysForm.WindowState=FormWindowState.Normal;
								}
							}
							return;
						}	
						else
						{
							MessageBox.Show("Отсутствует таблица общесистемных установок.","",
								MessageBoxButtons.OK,MessageBoxIcon.Error);
							return;
						}
					}
					else
					{
						MessageBox.Show("Отсутствует таблица общесистемных установок.","",
							MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				return;
			}
			
			if( treeNodeSelect.Tag=="SpeedDialing")
			{
				if(atsList.currentATSData.num_replacements.IsUserDataPresent())
				{
					// Points F1 help at the speed-dialing page before the window opens.
					helpProvider1.SetHelpKeyword(this,"speed_dialing.htm");
					// The null and disposed cases are combined here. Either way a fresh form is
					// created with the current atsList.
					if(ReferenceEquals(speedDialingForm,null)||speedDialingForm.IsDisposed)
					{
						speedDialingForm=new TSpeedDialingForm();
						speedDialingForm.AtsList=this.atsList;
						speedDialingForm.Show();
						
					}	
					else
					{
						speedDialingForm.AtsList=this.atsList;
						speedDialingForm.Select();
						speedDialingForm.WindowState=FormWindowState.Normal;
					}
					return;
				}	
				else
				{
					MessageBox.Show("Отсутствует таблица подмены номеров.","",
						MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
			}
			if( treeNodeSelect.Tag=="TimeSettings")
			{
				// Here the presence check itself is wrapped, so an exception while checking is
				// reported separately from a table that is simply absent.
				try
				{
					if(!atsList.currentATSData.timeSets.IsUserDataPresent())
					{
						MessageBox.Show("Отсутствует таблица временных установок.","",
							MessageBoxButtons.OK,MessageBoxIcon.Error);
						return;
					}
				}
				catch(Exception Err)
				{
					MessageBox.Show("Ошибка при проверке существования таблицы вр. установок ( "+Err.Message+" ).","",
						MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
				// An existing, undisposed time-settings window is reused with the current atsList
				// rather than opened twice.
				if(ReferenceEquals(timeSettingsForm,null))
				{
					timeSettingsForm=new TTimeSettingsForm();
					timeSettingsForm.atsList=atsList;
					timeSettingsForm.Show();
				}
				else
					if (timeSettingsForm.IsDisposed)
				{
					timeSettingsForm=new TTimeSettingsForm();
					timeSettingsForm.atsList=atsList;
					timeSettingsForm.Show();
				}	
				else									  
				{
					timeSettingsForm.atsList=atsList;
					timeSettingsForm.Select();
					timeSettingsForm.WindowState=FormWindowState.Normal;
				}
				return;
			}
			if( treeNodeSelect.Tag=="ATSStructure")
			{
				try
				{
					// Existence probe for the ATS structure table. A throw means the table is
					// absent.
					TATSStructureData asd=atsList.currentATSData.atsStructure.userArray;
				}
				catch(Exception Err)
				{
					MessageBox.Show("Отсутствует таблица состава АТС ("+Err.Message+").","",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
				if(ReferenceEquals(atsStructureForm,null))
				{
					atsStructureForm=new TATSStructureForm();
					atsStructureForm.atsList=atsList;
					atsStructureForm.Show();
				}
				else
					if (atsStructureForm.IsDisposed)
				{
					atsStructureForm=new TATSStructureForm();
					atsStructureForm.atsList=atsList;
					atsStructureForm.Show();
				}	
				else 
				{
					atsStructureForm.atsList=atsList;
					atsStructureForm.Select();
					atsStructureForm.WindowState=FormWindowState.Normal;
				}			   
				return;
			}
			if( treeNodeSelect.Tag=="Flash")
			{
				try
				{
					// Existence probe for the flash table, following the same pattern as the other
					// userArray reads.
					TFlashData fd=atsList.currentATSData.flash.userArray;
				}
				catch(Exception Err)
				{
					MessageBox.Show("Отсутствует таблица флешей ("+Err.Message+").","",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
				if(ReferenceEquals(flashForm,null))
				{
					flashForm=new TFlashForm();
					flashForm.atsList=atsList;
					flashForm.Show();
				}
				else
					if (flashForm.IsDisposed)
				{
					flashForm=new TFlashForm();
					flashForm.atsList=atsList;
					flashForm.Show();
				}	
				else
				{
					flashForm.atsList=atsList;
					flashForm.Select();
					flashForm.WindowState=FormWindowState.Normal;
				}
				return;
			}
			if(treeNodeSelect.Tag=="STALightScheme")
			{
				// A null scheme object is checked first, because IsUserDataPresent is called on it
				// next.
				if(atsList.currentATSData.staLightSchemes==null)
				{
					MessageBox.Show("Отсутствует таблица индикации СТА.","",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
				if(atsList.currentATSData.staLightSchemes.IsUserDataPresent())
				{
					// m_bLightLoaded shows whether staLightSchemeForm has finished loading. Until
					// it has, the user is only told to retry.
					if(m_bLightLoaded)
					{
						// An uninitialised form is given atsList and reinitialised under a wait
						// cursor before it is shown. An already initialised one is only brought
						// forward.
						if(!staLightSchemeForm.IsInited)
						{
							staLightSchemeForm.atsList=this.atsList;
							this.Cursor=Cursors.WaitCursor;
							staLightSchemeForm.Reinit();
							staLightSchemeForm.Show();
							this.Cursor=Cursors.Arrow;
							staLightSchemeForm.Select();
							staLightSchemeForm.WindowState=FormWindowState.Normal;
						}
						else
						{
							staLightSchemeForm.Select();
						}
						return;
					}
					else
					{
						MessageBox.Show("Инициализация не завершена. Повторите попытку через 1 минуту.","",
							MessageBoxButtons.OK,MessageBoxIcon.Warning);
						return;
					}
				}	
				else
				{
					MessageBox.Show("Отсутствует таблица индикации СТА.","",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
		}

		#endregion

		#region Handlers


		/// <summary>
		/// Opens the table-choice dialog in factory-defaults mode. An existing, undisposed instance
		/// is reused, otherwise a new one is created.
		/// </summary>
		private void menuItem31_Click(object sender, EventArgs e)
		{
			if(ReferenceEquals(tableChoiceForm,null)||tableChoiceForm.IsDisposed)
			{
				tableChoiceForm=new TTableChoiceForm();
			}
			else
			{
				tableChoiceForm.Select();
				tableChoiceForm.WindowState=FormWindowState.Normal;
			}
				// These settings are applied on every call, to both a new and a reused form,
				// before the dialog opens.
				tableChoiceForm.atsList=atsList;
				tableChoiceForm.Text="Установка заводских параметров";
				tableChoiceForm.mainForm=this;
				tableChoiceForm.SetDefaultMode(true);
				// ShowDialog blocks until the dialog closes, so RefreshStatusInfo runs only after
				// defaults may have been applied.
				tableChoiceForm.ShowDialog();
				RefreshStatusInfo();
		}


		/// <summary>
		/// Enables every context-menu entry only while at least one item is selected in
		/// atsImageListView, and disables them all otherwise.
		/// </summary>
		private void listView2_contextMenu_Popup(object sender, System.EventArgs e)
		{
			int i;
			for(i=0;i<listView2_contextMenu.MenuItems.Count;i++)
				listView2_contextMenu.MenuItems[i].Enabled=(atsImageListView.SelectedItems.Count!=0);
		}

		#endregion
	}
}
