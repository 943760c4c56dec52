/*
 * Starts the Windows Forms message loop on a single-threaded apartment thread and runs F_MAIN
 * until that window closes.
 */
using System;
using System.Windows.Forms;

namespace DEVS_DD
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new F_MAIN());
        }
    }
}
