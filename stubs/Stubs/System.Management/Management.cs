// Stand-in for System.Management (WMI), whose Mono build throws NotImplementedException. It
// answers "SELECT ... FROM Win32_PhysicalMemory" with this machine's memory, read from
// /proc/meminfo, as one memory module; other classes have no instances.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementScope
    {
    }

    public class ObjectQuery
    {
        public string QueryString;

        public ObjectQuery(string query)
        {
            QueryString = query;
        }
    }

    public class ManagementObject
    {
        readonly Dictionary<string, object> props = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public object this[string name]
        {
            get { return props[name]; }
            set { props[name] = value; }
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        internal readonly List<ManagementObject> items = new List<ManagementObject>();

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class ManagementObjectSearcher
    {
        readonly ObjectQuery query;

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            this.query = query;
        }

        public ManagementObjectCollection Get()
        {
            ManagementObjectCollection col = new ManagementObjectCollection();
            Match m = Regex.Match(query.QueryString, @"FROM\s+(\w+)", RegexOptions.IgnoreCase);
            if (m.Success && m.Groups[1].Value.Equals("Win32_PhysicalMemory", StringComparison.OrdinalIgnoreCase))
            {
                Match kb = Regex.Match(File.ReadAllText("/proc/meminfo"), @"MemTotal:\s+(\d+)\s*kB");
                ManagementObject mo = new ManagementObject();
                // Capacity is stored as a string here, while System.Management returns this uint64
                // property as a boxed ulong.
                mo["Capacity"] = (ulong.Parse(kb.Groups[1].Value) * 1024).ToString();
                col.items.Add(mo);
            }
            return col;
        }
    }
}
