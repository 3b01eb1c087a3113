// Stand-in for WMI (System.Management), which Mono does not implement: only the members the
// bootloader calls. It answers WQL queries of the form
//   SELECT * FROM <class> [WHERE <property> LIKE '<pattern>' | WHERE <property> = '<value>']
// from the devices announced in the folder named by the environment variable WMI_DEVICES: one
// file *.device a device, one "Property=value" a line, "Class" naming its WMI class. The device
// stand-in (stubs/CdcDevice) writes such a file while it runs.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementBaseObject : IDisposable
    {
        private readonly Dictionary<string, string> properties;

        internal ManagementBaseObject(Dictionary<string, string> properties)
        {
            this.properties = properties;
        }

        /// <summary>
        /// Every value comes back as the string read from the device file, unlike WMI, which
        /// returns typed values such as UInt32 for numeric properties.
        /// </summary>
        public object this[string propertyName]
        {
            get
            {
                string value;
                if (!properties.TryGetValue(propertyName, out value))
                {
                    throw new ManagementException("Not found");
                }
                return value;
            }
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(Dictionary<string, string> properties) : base(properties)
        {
        }
    }

    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message)
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public int Count { get { return objects.Count; } }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private static readonly Regex wql = new Regex(@"^\s*SELECT\s+\*\s+FROM\s+(\w+)(?:\s+WHERE\s+(\w+)\s*(LIKE|=)\s*'([^']*)')?\s*$", RegexOptions.IgnoreCase);
        private readonly string queryString;

        public ManagementObjectSearcher(string queryString)
        {
            this.queryString = queryString;
        }

        /// <summary>
        /// The scope is ignored: every query is answered from the one device folder, whatever
        /// namespace WMI would search.
        /// </summary>
        public ManagementObjectSearcher(string scope, string queryString) : this(queryString)
        {
        }

        public ManagementObjectCollection Get()
        {
            Match query = wql.Match(queryString);
            if (!query.Success)
            {
                throw new ManagementException("Invalid query");
            }
            Regex condition = null;
            if (query.Groups[2].Success)
            {
                string pattern = Regex.Escape(query.Groups[4].Value);
                if (query.Groups[3].Value.ToUpperInvariant() == "LIKE")
                {
                    // Only % and _ become wildcards. WQL's [ ] character ranges are matched here
                    // as plain text.
                    pattern = pattern.Replace("%", ".*").Replace("_", ".");
                }
                condition = new Regex("^" + pattern + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            }
            List<ManagementObject> found = new List<ManagementObject>();
            string folder = Environment.GetEnvironmentVariable("WMI_DEVICES");
            if (!string.IsNullOrEmpty(folder) && Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder, "*.device"))
                {
                    Dictionary<string, string> properties = Read(file);
                    string value;
                    if (properties == null || !properties.TryGetValue("Class", out value) || !string.Equals(value, query.Groups[1].Value, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    if (condition != null && (!properties.TryGetValue(query.Groups[2].Value, out value) || !condition.IsMatch(value)))
                    {
                        continue;
                    }
                    found.Add(new ManagementObject(properties));
                }
            }
            return new ManagementObjectCollection(found);
        }

        private static Dictionary<string, string> Read(string file)
        {
            Dictionary<string, string> properties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            try
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    int equals = line.IndexOf('=');
                    if (equals > 0)
                    {
                        properties[line.Substring(0, equals)] = line.Substring(equals + 1);
                    }
                }
            }
            catch (IOException)
            {
                return null;
            }
            return properties;
        }

        public void Dispose()
        {
        }
    }
}
