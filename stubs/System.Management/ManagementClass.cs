// Stand-in for the part of System.Management (WMI, a Windows service) that WinInfo calls; Mono's
// System.Management throws NotImplementedException. It answers from this machine's files, read
// below the folder that the environment variable WMI_STANDIN_ROOT names (default "/"):
// Win32_BaseBoard from /sys/class/dmi/id/board_serial (no instance where /sys/class/dmi/id is
// missing, as on a machine with no DMI tables), Win32_Processor from /proc/cpuinfo.
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    /// <summary>
    /// A WMI class by name; its instances are read from this machine.
    /// </summary>
    public class ManagementClass : IDisposable
    {
        private readonly string _ClassName;

        public ManagementClass(string className)
        {
            _ClassName = className;
        }

        public ManagementObjectCollection GetInstances()
        {
            var instances = new List<ManagementObject>();
            switch (_ClassName)
            {
                case "Win32_BaseBoard":
                    if (!Directory.Exists(LocalPath("sys/class/dmi/id")))
                    {
                        break;
                    }
                    var board = new Dictionary<string, object>();
                    string serial = ReadFile("sys/class/dmi/id/board_serial");
                    board["SerialNumber"] = serial == null ? null : serial.Trim();
                    instances.Add(new ManagementObject(board));
                    break;
                case "Win32_Processor":
                    var processor = new Dictionary<string, object>();
                    string cpuinfo = ReadFile("proc/cpuinfo");
                    processor["Name"] = CpuInfoField(cpuinfo, "model name");
                    processor["Manufacturer"] = CpuInfoField(cpuinfo, "vendor_id");
                    instances.Add(new ManagementObject(processor));
                    break;
            }
            return new ManagementObjectCollection(instances);
        }

        private static string CpuInfoField(string text, string name)
        {
            if (text == null)
            {
                return null;
            }
            foreach (string line in text.Split('\n'))
            {
                int colon = line.IndexOf(':');
                if (colon > 0 && line.Substring(0, colon).Trim() == name)
                {
                    return line.Substring(colon + 1).Trim();
                }
            }
            return null;
        }

        public void Dispose()
        {
        }

        private static string LocalPath(string relativePath)
        {
            string root = Environment.GetEnvironmentVariable("WMI_STANDIN_ROOT");
            return Path.Combine(string.IsNullOrEmpty(root) ? "/" : root, relativePath);
        }

        private static string ReadFile(string relativePath)
        {
            try
            {
                return File.ReadAllText(LocalPath(relativePath));
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    /// <summary>
    /// The instances of a WMI class.
    /// </summary>
    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> _Items;

        internal ManagementObjectCollection(List<ManagementObject> items)
        {
            _Items = items;
        }

        public IEnumerator GetEnumerator()
        {
            return _Items.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// One WMI instance: its properties by name, null where it has none.
    /// </summary>
    public class ManagementObject
    {
        private readonly Dictionary<string, object> _Properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            _Properties = properties;
        }

        public object this[string propertyName]
        {
            get
            {
                object value;
                return _Properties.TryGetValue(propertyName, out value) ? value : null;
            }
        }
    }
}
