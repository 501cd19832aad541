/*
 * Starts the Windows Forms application on a single-threaded apartment thread, with visual styles
 * on and GDI text rendering by default, and runs frmMain as the main form. Also declares
 * leoExceptions, an exception that carries only a message.
 */
using System;
using System.Windows.Forms;
using System.Security.Principal;
using System.Management;
using Microsoft.Win32;

namespace Falcon_Profiler
{
    class leoExceptions : Exception
    {
        public leoExceptions(string errorMessage)
            : base(errorMessage)
        {
        }
    }

}

namespace Falcon_Profiler
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
