/*
 * Stand-in for the WMI classes of System.Management, which Mono does not implement. Only the
 * members the program calls. Win32_PnPEntity instances are the devices listed in the file named by
 * the environment variable WMI_DEVICES, one a line: Name, DeviceID and ClassGuid separated by tabs
 * (the terminal stand-in writes it). Other classes have no instances.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementPath
    {
        public string Server { get; set; }
        public string NamespacePath { get; set; }
        public string RelativePath { get; set; }
    }

    public class ManagementScope
    {
        public ManagementScope(ManagementPath path)
        {
        }
    }

    public class ManagementNamedValueCollection
    {
    }

    public class ObjectGetOptions
    {
        public ObjectGetOptions(ManagementNamedValueCollection context, TimeSpan timeout, bool useAmendedQualifiers)
        {
        }
    }

    public class ManagementClass : IDisposable
    {
        private string className;

        public ManagementClass(ManagementScope scope, ManagementPath path, ObjectGetOptions options)
        {
            className = path.RelativePath;
        }

        /// <summary>
        /// Here instances come only from the WMI_DEVICES file, and the scope and options are
        /// ignored, whereas System.Management queries WMI in the given namespace.
        /// </summary>
        public ManagementObjectCollection GetInstances()
        {
            List<ManagementObject> instances = new List<ManagementObject>();
            string file = Environment.GetEnvironmentVariable("WMI_DEVICES");
            if (string.Equals(className, "Win32_PnPEntity", StringComparison.OrdinalIgnoreCase) && File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    string[] fields = line.Split('\t');
                    if (fields.Length == 3) instances.Add(new ManagementObject(fields));
                }
            }
            return new ManagementObjectCollection(instances);
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private List<ManagementObject> instances;

        internal ManagementObjectCollection(List<ManagementObject> instances)
        {
            this.instances = instances;
        }

        public IEnumerator GetEnumerator()
        {
            return instances.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject : IDisposable
    {
        public PropertyDataCollection Properties { get; private set; }

        internal ManagementObject(string[] fields)
        {
            Properties = new PropertyDataCollection();
            Properties.values["Name"] = fields[0];
            Properties.values["DeviceID"] = fields[1];
            Properties.values["ClassGuid"] = fields[2];
        }

        public void Dispose()
        {
        }
    }

    public class PropertyDataCollection
    {
        internal Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// A missing property gives a PropertyData whose Value is null in this stub, unlike
        /// System.Management, which throws a ManagementException.
        /// </summary>
        public PropertyData this[string propertyName]
        {
            get
            {
                string value;
                values.TryGetValue(propertyName, out value);
                return new PropertyData() { Value = value };
            }
        }
    }

    public class PropertyData
    {
        public object Value { get; internal set; }
    }
}
