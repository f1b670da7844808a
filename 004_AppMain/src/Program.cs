using System;
using System.Windows.Forms;

namespace AppMain
{
    /// <summary>
    /// The start of the program: the MDI main window (frmDashBoard) with the company connections,
    /// the login, the licence check and the ribbon menu.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmDashBoard());
        }
    }
}
