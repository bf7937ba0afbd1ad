using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace SubnetPing
{
    /// <summary>
    /// SubnetScanV4's window and pings for the IPv6 /120 around an address.
    /// </summary>
    public class SubnetScanV6 : SubnetScanV4
    {
        public SubnetScanV6(string ip, int bufferSize, int hopLimit, int timeout, bool localInterface)
            : base(ip, bufferSize, hopLimit, timeout, localInterface)
        {
        }

        /// <summary>
        /// ...:1 to ...:ff of the /120 that ip belongs to, each keeping its scope id.
        /// </summary>
        protected override IEnumerable<IPAddress> Hosts(string ip, out string range)
        {
            IPAddress given = IPAddress.Parse(ip);
            byte[] bytes = given.GetAddressBytes();
            bytes[15] = 0;
            range = new IPAddress(bytes, given.ScopeId) + "/120";
            return Enumerable.Range(1, 255).Select(i =>
            {
                bytes[15] = (byte)i;
                return new IPAddress(bytes, given.ScopeId);
            }).ToList();
        }
    }
}
