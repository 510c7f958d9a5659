// Stand-in for System.Management (WMI), which Mono's own assembly does not implement: it holds
// only what LorleMex.GenericPrinter.GetPrinterStatus calls, and answers
// "SELECT * FROM Win32_Printer" from the CUPS queues that `lpstat -p` lists.
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class PropertyData
    {
        internal PropertyData(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }
        public object Value { get; }
    }

    public class ManagementObject : IDisposable
    {
        private readonly List<PropertyData> properties = new List<PropertyData>();

        internal ManagementObject(params PropertyData[] properties)
        {
            this.properties.AddRange(properties);
        }

        public object this[string propertyName]
        {
            // In this stub an unknown property name gives null, unlike System.Management, which
            // throws a ManagementException.
            get { return properties.Find(p => p.Name == propertyName)?.Value; }
        }

        public IEnumerable<PropertyData> Properties
        {
            get { return properties; }
        }

        public void Dispose()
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

        public int Count
        {
            get { return objects.Count; }
        }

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
        private readonly string queryString;

        public ManagementObjectSearcher(string queryString)
        {
            this.queryString = queryString;
        }

        /// <summary>
        /// One Win32_Printer a CUPS queue: an idle queue has PrinterState 0 and PrinterStatus 3
        /// (Idle), a printing one 11 and 4 (Printing), a disabled one works offline with 8 and 7
        /// (Offline).
        /// </summary>
        public ManagementObjectCollection Get()
        {
            // In this stub any other query throws, whereas System.Management runs any WQL query
            // through WMI; each printer here also carries only Name, WorkOffline, PrinterState and
            // PrinterStatus.
            if (!Regex.IsMatch(queryString, @"^\s*SELECT\s+\*\s+FROM\s+Win32_Printer\s*$", RegexOptions.IgnoreCase))
                throw new ArgumentException("Only SELECT * FROM Win32_Printer is answered here", "queryString");
            var printers = new List<ManagementObject>();
            foreach (Match m in Regex.Matches(Lpstat(), @"^printer (\S+) (.*)$", RegexOptions.Multiline))
            {
                string rest = m.Groups[2].Value;
                bool offline = rest.StartsWith("disabled");
                bool printing = rest.StartsWith("now printing");
                printers.Add(new ManagementObject(
                    new PropertyData("Name", m.Groups[1].Value),
                    new PropertyData("WorkOffline", offline),
                    new PropertyData("PrinterState", offline ? 8 : printing ? 11 : 0),
                    new PropertyData("PrinterStatus", offline ? 7 : printing ? 4 : 3)));
            }
            return new ManagementObjectCollection(printers);
        }

        private static string Lpstat()
        {
            var info = new ProcessStartInfo("lpstat", "-p") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            info.EnvironmentVariables["LANG"] = "C";
            using (Process p = Process.Start(info))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        public void Dispose()
        {
        }
    }
}
