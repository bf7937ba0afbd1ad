/*
 * Shows the usage text for each menu command in the Eula dialog, titled How to use this Software.
 */
namespace SubnetPing
{
    public class Help : Eula
    {
        /// <summary>
        /// HelpMenuOpensEulaHelpAndAbout checks this title and that the text starts with "Scan
        /// Interface &gt; IPv4 Subnet Ping", so rewording that start means changing the test too.
        /// </summary>
        public Help() : base("How to use this Software",
            "Scan Interface > IPv4 Subnet Ping: each address of this machine pings every host of its /24 "
            + "(x.y.z.1 to x.y.z.254); Custom (Remote) Subnet asks for an address and pings its /24.\r\n\r\n"
            + "Scan Interface > IPv6 Neighbor Discovery: each link-local address pings its /120 (...:1 to ...:ff); "
            + "Custom (Remote) Subnet asks for an IPv6 address and pings its /120.\r\n\r\n"
            + "Scan Interface > Traceroute (Hostname): traces the route to a host name or address, one row per hop.\r\n\r\n"
            + "Each scan lists every host with its Address, its Status (Online or Offline) and its Device.\r\n\r\n"
            + "Help > Enable BETA Features > SNMP device detection: shows a button on each scan window that asks "
            + "the online hosts for their SNMP description (community public) and writes it under Device.\r\n\r\n"
            + "Scan Interface > Quit: closes the program.")
        {
        }
    }
}
