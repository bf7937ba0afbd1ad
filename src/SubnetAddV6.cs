using System.Net.Sockets;

namespace SubnetPing
{
    /// <summary>
    /// SubnetAddV4's dialog for one IPv6 address.
    /// </summary>
    public class SubnetAddV6 : SubnetAddV4
    {
        public SubnetAddV6() : base("Add IPv6 Subnet", AddressFamily.InterNetworkV6, "an IPv6 address")
        {
        }

        public string IpV6 { get { return Entry; } }
    }
}
