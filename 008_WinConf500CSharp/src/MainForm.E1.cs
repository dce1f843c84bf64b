using System;
using System.Windows.Forms;

namespace WinConf500_CSharp
{
	/// <summary>
	/// The rows of the E1 list of a stream (nodes e10-e13, RefreshE1List) open its number tables.
	/// </summary>
	public partial class MainForm
	{
		// One window of each table per stream (tableNum 0-3).
		TE1_InCommingForm_v2[] e1InForms = new TE1_InCommingForm_v2[TATSData.TE1.STREAMS];
		TE1_OutCommingForm_v2[] e1OutForms = new TE1_OutCommingForm_v2[TATSData.TE1.STREAMS];

		/// <summary>
		/// Opens row (0 "Параметры потока", 1 "Входящие номера", 2 "Исходящие номера") of the E1
		/// list of stream tableNum (0-3 = (board-1)*2 + stream). Row 0 has no window: nothing opens.
		/// </summary>
		void OpenE1Row(int tableNum, int row)
		{
			if(row==1)
			{
				if(!atsList.currentATSData.e1_in.IsUserDataPresent())
				{
					MessageBox.Show("Отсутствует таблица входящих номеров Е1.","",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
				if(ReferenceEquals(e1InForms[tableNum],null)||e1InForms[tableNum].IsDisposed)
				{
					e1InForms[tableNum]=new TE1_InCommingForm_v2();
					e1InForms[tableNum].atsList=atsList;
					e1InForms[tableNum].tableNum=tableNum;
					e1InForms[tableNum].Show();
				}
				else
				{
					e1InForms[tableNum].atsList=atsList;
					e1InForms[tableNum].Select();
					e1InForms[tableNum].WindowState=FormWindowState.Normal;
				}
			}
			else if(row==2)
			{
				if(!atsList.currentATSData.e1_out.IsUserDataPresent())
				{
					MessageBox.Show("Отсутствует таблица исходящих номеров Е1.","",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
				if(ReferenceEquals(e1OutForms[tableNum],null)||e1OutForms[tableNum].IsDisposed)
				{
					e1OutForms[tableNum]=new TE1_OutCommingForm_v2();
					e1OutForms[tableNum].atsList=atsList;
					e1OutForms[tableNum].mainForm=this;
					e1OutForms[tableNum].tableNum=tableNum;
					e1OutForms[tableNum].Show();
				}
				else
				{
					e1OutForms[tableNum].atsList=atsList;
					e1OutForms[tableNum].Select();
					e1OutForms[tableNum].WindowState=FormWindowState.Normal;
				}
			}
		}
	}
}
