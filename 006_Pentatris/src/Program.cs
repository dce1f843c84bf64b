/*
 * Entry point that runs the main form on a single-threaded apartment thread.
 */
using System;
using System.Windows.Forms;

namespace Pentatris
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new FMain());
        }
    }
}
