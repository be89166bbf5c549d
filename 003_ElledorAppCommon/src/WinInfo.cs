using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Management;
using System.Reflection;
using System.IO;

namespace Elledor.App.Common
{
    /// <summary>
    /// Gets information about the current machine: motherboard, MAC address, CPU id, host name and program path.
    /// </summary>
    public class WinInfo
    {
        private static string _mac;
        private static string _moboId;
        private static string _progPath;

        /// <summary>
        /// Gets the MAC address.
        /// </summary>
        public static string MacAddress
        {
            get
            {
                // An empty result is not cached, so every read re-enumerates the interfaces until
                // one yields a value.
                if (string.IsNullOrEmpty(_mac))
                {
                    var nics = NetworkInterface.GetAllNetworkInterfaces();
                    // Only the first interface listed is used. ToString gives hex digits with no
                    // separators, such as "00155D010203".
                    _mac = nics.Length > 0 ? nics[0].GetPhysicalAddress().ToString() : string.Empty;
                }
                return _mac;
            }
        }

        /// <summary>
        /// Gets the motherboard ID.
        /// </summary>
        public static string MotherboardID
        {
            get
            {
                if (string.IsNullOrEmpty(_moboId))
                {
                    // use the first
                    ManagementObject item = null;
                    using (var board = new ManagementClass("Win32_BaseBoard"))
                    using (var instances = board.GetInstances())
                    {
                        foreach (ManagementObject mo in instances)
                        {
                            item = mo;
                            break;
                        }
                    }
                    // Dots are stripped so the stored value has none; "AB.12.C" becomes "AB12C". A
                    // null or empty serial is not cached, so each read queries WMI again.
                    _moboId = item == null ? null : item["SerialNumber"] as string;
                    if (!string.IsNullOrEmpty(_moboId))
                    {
                        _moboId = _moboId.Replace(".", "");
                    }
                }
                return _moboId;
            }
        }

        public static string GetCPUId()
        {
            string cpuInfo = identifier("Win32_Processor", "UniqueId");
            // Properties are tried in a fixed order and the first non-empty one wins. Changing the
            // order changes the id returned on machines that expose several.
            if (cpuInfo == "")
            {//If no UniqueID, use ProcessorID
                cpuInfo = identifier("Win32_Processor", "ProcessorId");
                if (cpuInfo == "")
                {//If no ProcessorId, use Name
                    cpuInfo = identifier("Win32_Processor", "Name");
                    if (cpuInfo == "")
                    {//If no Name, use Manufacturer
                        cpuInfo = identifier("Win32_Processor", "Manufacturer");
                    }
                }
            }
            return cpuInfo;
        }

        /// <summary>
        /// Returns the property from the first instance where it is non-null, even if that value is
        /// an empty string. Returns empty when there are no instances or every value is null.
        /// </summary>
        private static string identifier(string wmiClass, string wmiProperty)
        {
            //Return a hardware identifier
            using (var mc = new System.Management.ManagementClass(wmiClass))
            using (var moc = mc.GetInstances())
            {
                foreach (ManagementObject current in moc)
                {
                    if (current[wmiProperty] != null)
                    {
                        return current[wmiProperty].ToString();
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Gets the name of the host.
        /// </summary>
        public static string GetHostName
        {
            get { return Dns.GetHostName(); }
        }

        /// <summary>
        /// Gets the name of the machine.
        /// </summary>
        public static string GetMachineName
        {
            // This is the NetBIOS name, which can differ from the DNS host name above.
            get { return Environment.MachineName; }
        }

        /// <summary>
        /// Gets the directory of the entry assembly.
        /// </summary>
        public static string ProgramPath
        {
            get
            {
                // Cached after the first read, because the entry assembly's location does not
                // change while the process runs.
                if (_progPath == null)
                {
                    _progPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                }
                return _progPath;
            }
        }

    }//class
}//ns
