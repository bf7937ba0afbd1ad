// A stand-in for the SnmpSharpNet library, which no registry here serves: an SNMP GET over UDP, with only what SubnetPing calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SnmpSharpNet
{
    /// <summary>
    /// This stub has no Ver3, which SnmpSharpNet's SnmpVersion defines; Ver1 and Ver2 are 0 and 1,
    /// the values Get writes into the message's version field.
    /// </summary>
    public enum SnmpVersion { Ver1, Ver2 }

    /// <summary>
    /// A value of a variable binding; ToString gives it as text.
    /// </summary>
    public class AsnType
    {
        private readonly string text;

        internal AsnType(string text)
        {
            this.text = text;
        }

        public override string ToString()
        {
            return text;
        }
    }

    /// <summary>
    /// An object identifier; ToString gives it dotted.
    /// </summary>
    public class Oid : AsnType
    {
        internal Oid(string text) : base(text)
        {
        }
    }

    public class SimpleSnmp
    {
        private static int lastRequestId;
        private readonly string peerName, community;

        public SimpleSnmp(string peerName, string community)
        {
            this.peerName = peerName;
            this.community = community;
        }

        /// <summary>
        /// Sends one GetRequest for oidList to the peer's UDP port 161 and returns the variable
        /// bindings of its GetResponse, or null when it reports an error or does not answer within
        /// two seconds.
        /// </summary>
        public Dictionary<Oid, AsnType> Get(SnmpVersion version, string[] oidList)
        {
            int requestId = Interlocked.Increment(ref lastRequestId);
            byte[] request = Tlv(0x30, Integer(version), Tlv(0x04, Encoding.ASCII.GetBytes(community)),
                Tlv(0xA0, Integer(requestId), Integer(0), Integer(0), Tlv(0x30, oidList.Select(oid =>
                    Tlv(0x30, Tlv(0x06, EncodeOid(oid)), Tlv(0x05))).ToArray())));
            IPAddress address = Dns.GetHostAddresses(peerName)[0];
            byte[] response;
            using (UdpClient udp = new UdpClient(address.AddressFamily))
            {
                udp.Client.ReceiveTimeout = 2000;
                udp.Send(request, request.Length, new IPEndPoint(address, 161));
                IPEndPoint from = null;
                try
                {
                    response = udp.Receive(ref from);
                }
                catch (SocketException)
                {
                    return null;
                }
            }
            List<Tuple<byte, byte[]>> pdu = Read(Read(Read(response)[0].Item2)[2].Item2);
            if (Decode(pdu[0]) != requestId.ToString() || Decode(pdu[1]) != "0")
                return null;
            return Read(pdu[3].Item2).Select(binding => Read(binding.Item2))
                .ToDictionary(binding => new Oid(Decode(binding[0])), binding => new AsnType(Decode(binding[1])));
        }

        private static byte[] Tlv(byte tag, params byte[][] parts)
        {
            byte[] content = parts.SelectMany(part => part).ToArray();
            int n = content.Length;
            byte[] length = n < 0x80 ? new[] { (byte)n } : new byte[] { 0x82, (byte)(n >> 8), (byte)n };
            return new[] { tag }.Concat(length).Concat(content).ToArray();
        }

        /// <summary>
        /// An INTEGER in the fewest big-endian two's complement bytes.
        /// </summary>
        private static byte[] Integer(object value)
        {
            long n = Convert.ToInt64(value);
            List<byte> bytes = new List<byte>();
            do
            {
                bytes.Insert(0, (byte)n);
                n >>= 8;
            } while (!(n == 0 && bytes[0] < 0x80 || n == -1 && bytes[0] >= 0x80));
            return Tlv(0x02, bytes.ToArray());
        }

        private static byte[] EncodeOid(string oid)
        {
            ulong[] arcs = oid.Trim('.').Split('.').Select(ulong.Parse).ToArray();
            List<byte> bytes = new List<byte>();
            foreach (ulong arc in new[] { arcs[0] * 40 + arcs[1] }.Concat(arcs.Skip(2)))
            {
                int at = bytes.Count;
                bytes.Add((byte)(arc & 0x7F));
                for (ulong rest = arc >> 7; rest != 0; rest >>= 7)
                    bytes.Insert(at, (byte)(rest & 0x7F | 0x80));
            }
            return bytes.ToArray();
        }

        /// <summary>
        /// Splits BER-encoded bytes into their tags and contents.
        /// </summary>
        private static List<Tuple<byte, byte[]>> Read(byte[] data)
        {
            List<Tuple<byte, byte[]>> items = new List<Tuple<byte, byte[]>>();
            for (int i = 0; i < data.Length;)
            {
                byte tag = data[i++];
                int length = data[i++];
                if (length > 0x80)
                    for (int count = length & 0x7F, n = length = 0; n < count; n++)
                        length = length << 8 | data[i++];
                items.Add(Tuple.Create(tag, data.Skip(i).Take(length).ToArray()));
                i += length;
            }
            return items;
        }

        private static string Decode(Tuple<byte, byte[]> item)
        {
            byte[] v = item.Item2;
            switch (item.Item1)
            {
                case 0x02: // INTEGER
                    return v.Aggregate(v.Length > 0 && v[0] >= 0x80 ? -1L : 0L, (n, b) => (n << 8) + b).ToString();
                case 0x04: // OCTET STRING
                    return Encoding.UTF8.GetString(v);
                case 0x05:
                    return "Null";
                case 0x06: // OBJECT IDENTIFIER
                    List<ulong> arcs = new List<ulong>();
                    ulong arc = 0;
                    foreach (byte b in v)
                    {
                        arc = arc << 7 | (byte)(b & 0x7F);
                        if (b < 0x80)
                        {
                            arcs.Add(arc);
                            arc = 0;
                        }
                    }
                    ulong first = Math.Min(arcs[0] / 40, 2);
                    return string.Join(".", new[] { first, arcs[0] - first * 40 }.Concat(arcs.Skip(1)));
                case 0x40: // IpAddress
                    return new IPAddress(v).ToString();
                case 0x41: // Counter32
                case 0x42: // Gauge32
                case 0x43: // TimeTicks
                case 0x46: // Counter64
                    return v.Aggregate(0UL, (n, b) => (n << 8) + b).ToString();
                default:
                    return BitConverter.ToString(v);
            }
        }
    }
}
