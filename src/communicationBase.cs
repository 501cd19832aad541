using System;
using System.Collections;
using System.Management;
using System.Text.RegularExpressions;

namespace Falcon_Profiler
{
    public class communicationBase
    {
        /// <summary>
        /// Friendly names of the serial ports Plug and Play knows, such as "Beam Application Port
        /// (COM5)", read through WMI the way commonFunctions.isDeviceConnected reads the devices.
        /// Any WMI failure gives an empty list.
        /// </summary>
        public ArrayList GetComFriendlyNames()
        {
            ArrayList names = new ArrayList();
            try
            {
                ManagementPath path = new ManagementPath();
                path.Server = ".";
                path.NamespacePath = "root\\CIMV2";
                path.RelativePath = "Win32_PnPentity";
                using (ManagementClass procPoll = new ManagementClass(new ManagementScope(path), path, new ObjectGetOptions(null, new TimeSpan(0, 0, 0, 2), true)))
                {
                    foreach (ManagementObject m in procPoll.GetInstances())
                    {
                        object name = m.Properties["Name"].Value;
                        if (name != null && getCommNum(name.ToString()) != -1) names.Add(name.ToString());
                    }
                }
            }
            catch { }
            return names;
        }

        /// <summary>
        /// Returns n from "(COMn)" in a friendly name, or -1 when there is none.
        /// </summary>
        public int getCommNum(string friendlyName)
        {
            Match m = Regex.Match(friendlyName, @"\(COM(\d+)\)");
            return m.Success ? int.Parse(m.Groups[1].Value) : -1;
        }
    }
}
