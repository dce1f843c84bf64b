using System;
using System.Windows.Forms;

namespace WinConf500_CSharp
{
	public partial class MainForm
	{
		TSoundWorkerForm soundWorkerForm;

		/// <summary>
		/// Сервис > Звуковые фрагменты: окно работы с аудиофайлами (подготовка фрагмента и запись
		/// его в АТС по параметрам связи программы).
		/// </summary>
		private void soundMenuItem_Click(object sender, EventArgs e)
		{
			if(ReferenceEquals(soundWorkerForm,null)||soundWorkerForm.IsDisposed)
			{
				soundWorkerForm=new TSoundWorkerForm();
				soundWorkerForm.Options=atsList.options;
				soundWorkerForm.Show();
			}
			else
			{
				soundWorkerForm.Select();
				soundWorkerForm.WindowState=FormWindowState.Normal;
			}
		}
	}
}
