using System.Net.Sockets;

namespace SubnetPing
{
    /// <summary>
    /// SubnetAddV4's dialog for a host name or address to trace; the entry is not resolved here.
    /// </summary>
    public class HostAdd : SubnetAddV4
    {
        public HostAdd() : base("Traceroute Host", AddressFamily.Unspecified, "a host name or address")
        {
        }

        public string Host { get { return Entry; } }
    }
}
