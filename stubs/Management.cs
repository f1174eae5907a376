// Stand-in for Windows' WMI (System.Management), which Mono does not implement. Only the
// members that Form1's COMPortInfo and ProcessConnection use. A Win32_PnPEntity query answers
// one entity for each port that SerialPort.GetPortNames reports, captioned as Windows captions
// a USB serial port, e.g. "USB Serial Port (COM3)".
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;

namespace System.Management
{
    public enum ImpersonationLevel { Impersonate }

    public enum AuthenticationLevel { Default }

    public class ConnectionOptions
    {
        public ImpersonationLevel Impersonation { get; set; }
        public AuthenticationLevel Authentication { get; set; }
        public bool EnablePrivileges { get; set; }
    }

    public class ManagementPath
    {
        public ManagementPath(string path) { }
    }

    public class ManagementScope
    {
        public ManagementPath Path { get; set; }
        public ConnectionOptions Options { get; set; }
        public void Connect() { }
    }

    public class ObjectQuery
    {
        public ObjectQuery(string queryString) { QueryString = queryString; }
        public string QueryString { get; set; }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();
        public object this[string propertyName]
        {
            get { object value; return properties.TryGetValue(propertyName, out value) ? value : null; }
            set { properties[propertyName] = value; }
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private readonly ObjectQuery query;

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query) { this.query = query; }

        public IEnumerable<ManagementObject> Get()
        {
            if (query.QueryString.IndexOf("Win32_PnPEntity", StringComparison.OrdinalIgnoreCase) < 0)
                return Enumerable.Empty<ManagementObject>();
            return SerialPort.GetPortNames().Select(port => new ManagementObject { ["Caption"] = "USB Serial Port (" + port + ")" }).ToList();
        }

        public void Dispose() { }
    }
}
