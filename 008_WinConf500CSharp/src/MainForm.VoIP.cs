using System;
using System.Windows.Forms;

namespace WinConf500_CSharp
{
	/// <summary>
	/// The settings windows of the two VoIP boards.
	/// </summary>
	public partial class MainForm
	{
		TVoIPBoardForm[] voipBoardForms = new TVoIPBoardForm[2];

		/// <summary>
		/// Opens the settings window of VoIP board 0 or 1 (the Tag of the IPSettings row); each
		/// board has its own window.
		/// </summary>
		void OpenVoIPBoard(int board)
		{
			if(!atsList.currentATSData.ipSettings.IsUserDataPresent())
			{
				MessageBox.Show("Отсутствует таблица установок плат VoIP.","",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			if(ReferenceEquals(voipBoardForms[board],null)||voipBoardForms[board].IsDisposed)
			{
				voipBoardForms[board]=new TVoIPBoardForm();
				voipBoardForms[board].atsList=atsList;
				voipBoardForms[board].board=board;
				voipBoardForms[board].Show();
			}
			else
			{
				voipBoardForms[board].atsList=atsList;
				voipBoardForms[board].Select();
				voipBoardForms[board].WindowState=FormWindowState.Normal;
			}
		}
	}
}
