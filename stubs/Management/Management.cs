// Stand-in for System.Management (WMI) off Windows, where Mono's copy throws
// NotImplementedException: only what FormMainMenu, FormEasySetting and FormAdjustmentBP call.
// new ManagementClass("Win32_PnPEntity").GetInstances() lists one entity per COM<n> entry (a link
// to a serial device or pseudo-terminal) in the working folder, because Mono's SerialPort opens a
// port name such as "COM3" as a path relative to that folder. Any other class lists nothing.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObject
    {
        private readonly string name, deviceID;

        internal ManagementObject(string name, string deviceID)
        {
            this.name = name;
            this.deviceID = deviceID;
        }

        /// <summary>"Name" or "DeviceID"; null for any other property.</summary>
        public object GetPropertyValue(string propertyName)
        {
            return propertyName == "Name" ? name : propertyName == "DeviceID" ? deviceID : null;
        }
    }

    public class ManagementClass
    {
        private readonly string className;

        // Follows links, unlike Mono's File.Exists, so a link left behind by a stopped device is
        // not listed.
        [DllImport("libc")]
        private static extern int access(string path, int mode);

        public ManagementClass(string path)
        {
            className = path.Substring(path.LastIndexOf(':') + 1);
        }

        public ManagementObjectCollection GetInstances()
        {
            var list = new List<ManagementObject>();
            if (className != "Win32_PnPEntity") return new ManagementObjectCollection(list);
            var name = new Regex(@"^COM([1-9][0-9]{0,2})$");
            var ports = Directory.GetFileSystemEntries(Environment.CurrentDirectory)
                .Select(Path.GetFileName)
                .Where(f => name.IsMatch(f) && access(Path.Combine(Environment.CurrentDirectory, f), 0) == 0)
                .OrderBy(f => int.Parse(name.Match(f).Groups[1].Value));
            foreach (var port in ports)
            {
                list.Add(new ManagementObject("USB Serial Port (" + port + ")", @"FTDIBUS\VID_0403+PID_6001+" + port + @"A\0000"));
            }
            return new ManagementObjectCollection(list);
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> items;

        internal ManagementObjectCollection(List<ManagementObject> items) { this.items = items; }

        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
