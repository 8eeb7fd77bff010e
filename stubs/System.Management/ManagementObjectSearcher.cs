// Stand-in for Windows' WMI (System.Management): the PnP device list is read from the plug-in
// list pnp-devices.txt in the working folder, one "<DeviceID><TAB><Name>" line per device.
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        readonly string query;

        public ManagementObjectSearcher(string queryString)
        {
            query = queryString;
        }

        public List<ManagementBaseObject> Get()
        {
            var devices = new List<ManagementBaseObject>();
            // Unlike WMI, which evaluates the whole WQL query, this stub only checks that the
            // query ends with Win32_PnPEntity, and returns an empty list for anything else.
            if (!query.EndsWith("Win32_PnPEntity", StringComparison.OrdinalIgnoreCase) || !File.Exists("pnp-devices.txt"))
                return devices;
            foreach (string line in File.ReadAllLines("pnp-devices.txt"))
            {
                string[] fields = line.Split('\t');
                if (fields.Length == 2)
                    devices.Add(new ManagementBaseObject(fields[0], fields[1]));
            }
            return devices;
        }
    }

    public class ManagementBaseObject
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public ManagementBaseObject(string deviceId, string name)
        {
            properties["DeviceID"] = deviceId;
            properties["Name"] = name;
        }

        public object this[string propertyName] => properties[propertyName];
    }
}
