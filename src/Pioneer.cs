/*
 * Records the application's name, startup path, version and executable module name under
 * LocalMachine SOFTWARE\Beam\<product name>, creating any missing keys. Writing under LocalMachine
 * can need administrator rights, and nothing here catches a failure.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Diagnostics;

namespace Falcon_Profiler
{
    class Pioneer
    {

        public void setRegVals()
        {
            using (RegistryKey software = Registry.LocalMachine.CreateSubKey("SOFTWARE"))
            using (RegistryKey beam = software.CreateSubKey("Beam"))
            using (RegistryKey soft = beam.CreateSubKey(Application.ProductName))
            using (Process p = Process.GetCurrentProcess())
            {
                soft.SetValue("Name", Application.ProductName);
                soft.SetValue("Path", Application.StartupPath);
                soft.SetValue("Version", Application.ProductVersion);
                soft.SetValue("ProcessName", p.MainModule.ModuleName);
            }
        }

    }
}
