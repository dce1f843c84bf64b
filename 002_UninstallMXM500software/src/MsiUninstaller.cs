/*
 * Launches Windows Installer to uninstall one product by its product code, then exits without
 * waiting for the uninstall to finish.
 */
using System.Diagnostics;

namespace Uninstall_MXM500_software
{
    class MsiUninstaller
    {
        public static void Main()
        {
            Process uninstallProcess=new Process();

            uninstallProcess.StartInfo.FileName = "msiexec.exe";
            // The /x switch tells msiexec to uninstall the product whose code follows.
            uninstallProcess.StartInfo.Arguments = "/x {261267F0-A740-481E-9748-8B7768FFC207}";
            uninstallProcess.StartInfo.CreateNoWindow = true;

            uninstallProcess.Start();
        }      
    }
}
