/*
 * Keeps one options window: opened from the menu, it is created with atsList's options when none
 * exists, otherwise the open one is brought forward.
 */
using System;
using System.Windows.Forms;

namespace WinConf500_CSharp
{
	public partial class MainForm
	{
		private TOptionsForm optionsForm;

		/// <summary>
		/// Сервис > Параметры...: окно параметров программы.
		/// </summary>
		private void optionsMenuItem_Click(object sender, EventArgs e)
		{
			// A closed window stays in the field but is disposed, so it is recreated.
			if(ReferenceEquals(optionsForm,null) || optionsForm.IsDisposed)
			{
				optionsForm=new TOptionsForm();
				optionsForm.options=atsList.options;
				optionsForm.Show();
			}
			else
			{
				optionsForm.Select();
				optionsForm.WindowState=FormWindowState.Normal;
			}
		}
	}
}
