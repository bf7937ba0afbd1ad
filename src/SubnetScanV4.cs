using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using SnmpSharpNet;

namespace SubnetPing
{
    /// <summary>
    /// Pings every host of an IPv4 /24 at once and lists each as Online or Offline. The BETA
    /// button on its toolstrip asks the online hosts for their SNMP description.
    /// </summary>
    public class SubnetScanV4 : Form, SubnetScanFormInterface
    {
        private readonly int bufferSize, ttl, timeout;

        public SubnetScanV4(string ip, int bufferSize, int ttl, int timeout, bool localInterface)
        {
            InitializeComponent();
            this.bufferSize = bufferSize;
            this.ttl = ttl;
            this.timeout = timeout;
            string range;
            foreach (IPAddress address in Hosts(ip, out range))
                results.Items.Add(new ListViewItem(new[] { address.ToString(), "", "" }) { Name = address.ToString() });
            Text = range + (localInterface ? " (Local Interface)" : " (Remote Subnet)");
        }

        /// <summary>
        /// x.y.z.1 to x.y.z.254 of the /24 that ip belongs to.
        /// </summary>
        protected virtual IEnumerable<IPAddress> Hosts(string ip, out string range)
        {
            string network = ip.Substring(0, ip.LastIndexOf("."));
            range = network + ".0/24";
            return Enumerable.Range(1, 254).Select(i => IPAddress.Parse(network + "." + i));
        }

        public void toggleBeta(bool enabled)
        {
            snmpButton.Visible = enabled;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Main calls toggleBeta only on the windows already open.
            toggleBeta(((Main)MdiParent).BetaFeatures);
            // Each ping on its own thread: the thread pool grows too slowly for 254 at once.
            foreach (ListViewItem row in results.Items)
            {
                string ip = row.Name;
                new Thread(() => PingHost(ip)) { IsBackground = true }.Start();
            }
        }

        private void PingHost(string ip)
        {
            bool online = false;
            try
            {
                using (Ping ping = new Ping())
                    online = ping.Send(IPAddress.Parse(ip), timeout, new byte[bufferSize], new PingOptions(ttl, true)).Status == IPStatus.Success;
            }
            catch (Exception)
            {
                // a ping that throws counts as offline
            }
            this.Post(new Main.ClientCallback(ShowStatus), ip, online);
        }

        private void ShowStatus(string ip, bool online)
        {
            results.Items[ip].SubItems[1].Text = online ? "Online" : "Offline";
        }

        private void snmpButton_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem row in results.Items)
            {
                string ip = row.Name;
                if (row.SubItems[1].Text == "Online")
                    new Thread(() => Describe(ip)) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Asks the host for its sysDescr; a host that does not answer keeps an empty Device cell.
        /// </summary>
        private void Describe(string ip)
        {
            Dictionary<Oid, AsnType> answer = new SimpleSnmp(ip, "public").Get(SnmpVersion.Ver1, new[] { "1.3.6.1.2.1.1.1.0" });
            if (answer != null)
                this.Post(new MethodInvoker(() => results.Items[ip].SubItems[2].Text = answer.Values.First().ToString()));
        }

        private void InitializeComponent()
        {
            this.results = new System.Windows.Forms.ListView();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.snmpButton = new System.Windows.Forms.ToolStripButton();
            // 
            // results
            // 
            this.results.Columns.Add("Address", 250);
            this.results.Columns.Add("Status", 100);
            this.results.Columns.Add("Device", 400);
            this.results.Dock = System.Windows.Forms.DockStyle.Fill;
            this.results.FullRowSelect = true;
            this.results.View = System.Windows.Forms.View.Details;
            // 
            // toolStrip
            // 
            this.toolStrip.Items.Add(this.snmpButton);
            // 
            // snmpButton
            // 
            this.snmpButton.Text = "SNMP device detection";
            this.snmpButton.Visible = false;
            this.snmpButton.Click += new System.EventHandler(this.snmpButton_Click);
            // 
            // SubnetScanV4
            // 
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.results);
            this.Controls.Add(this.toolStrip);
        }

        #region Designer Logic

        private ListView results;
        private ToolStrip toolStrip;
        private ToolStripButton snmpButton;

        #endregion
    }
}
