using System;
using System.Windows.Forms;

namespace WinConf500_CSharp
{
	public partial class MainForm
	{
		ErrorDumpForm errorDumpForm;

		/// <summary>
		/// Сервис > Дамп внутренней статистики: окно чтения дампа и тестов таблиц.
		/// </summary>
		private void errorDumpMenuItem_Click(object sender, EventArgs e)
		{
			if(ReferenceEquals(errorDumpForm,null)||errorDumpForm.IsDisposed)
			{
				errorDumpForm=new ErrorDumpForm();
				errorDumpForm.atsList=atsList;
				errorDumpForm.Show();
			}
			else
			{
				errorDumpForm.atsList=atsList;
				errorDumpForm.Select();
				errorDumpForm.WindowState=FormWindowState.Normal;
			}
		}
	}
}
