using System;
using System.Windows.Forms;

namespace WinConf500_CSharp
{
	static class Program
	{
		/// <summary>
		/// The main entry point of WinConf500.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new MainForm());
		}
	}
}
