// Stand-in for WMI's System.Management on machines without WMI: only what GalreDor's Core calls.
// Win32_ComputerSystem answers TotalPhysicalMemory in bytes and Win32_OperatingSystem
// FreePhysicalMemory in kilobytes, both read from /proc/meminfo (MemTotal, MemAvailable).
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementClass : IDisposable
    {
        private readonly string path;

        public ManagementClass(string path)
        {
            this.path = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            var meminfo = new Dictionary<string, ulong>();
            foreach (string line in File.ReadAllLines("/proc/meminfo"))
            {
                // A line reads "MemTotal:       16318756 kB".
                string[] parts = line.Split(new[] { ':', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                meminfo[parts[0]] = ulong.Parse(parts[1]);
            }
            switch (path)
            {
                case "Win32_ComputerSystem": return new ManagementObjectCollection(new ManagementObject("TotalPhysicalMemory", meminfo["MemTotal"] * 1024));
                case "Win32_OperatingSystem": return new ManagementObjectCollection(new ManagementObject("FreePhysicalMemory", meminfo["MemAvailable"]));
                default: throw new NotSupportedException("Invalid class " + path);
            }
        }

        // Nothing is held open: /proc/meminfo is read whole in GetInstances.
        public void Dispose() { }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly ManagementObject[] objects;

        internal ManagementObjectCollection(params ManagementObject[] objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }

        public void Dispose() { }
    }

    public class ManagementObject
    {
        public readonly Dictionary<string, PropertyData> Properties = new Dictionary<string, PropertyData>();

        internal ManagementObject(string name, object value)
        {
            Properties[name] = new PropertyData { Value = value };
        }
    }

    public class PropertyData
    {
        public object Value { get; set; }
    }
}
