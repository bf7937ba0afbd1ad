/*
 * Traces the route to a host on a background thread and adds one list row per hop through Post, so
 * the window stays responsive. Trace resolves the target, then pings with TTL 1 to 30, a 2-second
 * timeout, a 32-byte buffer and don't-fragment set. It stops at the first reply whose status is
 * Success. Any exception ends the trace with a single error row.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;

namespace SubnetPing
{
    /// <summary>
    /// Traces the route to a target: a ping with TTL 1, 2, ... up to 30, one row per hop, until
    /// the target itself answers.
    /// </summary>
    public class TraceV4 : Form
    {
        private readonly string target;

        public TraceV4(string target)
        {
            InitializeComponent();
            this.target = target;
            Text = "Traceroute " + target;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Started in OnLoad, once the window's handle exists; before that, BeginInvoke would
            // throw and Post would drop the rows.
            new Thread(Trace) { IsBackground = true }.Start();
        }

        private void Trace()
        {
            try
            {
                // Takes the first address DNS gives, of either family; a name without addresses
                // throws here, and the catch turns that into a row.
                IPAddress address = Dns.GetHostAddresses(target)[0];
                using (Ping ping = new Ping())
                    for (int ttl = 1; ttl <= 30; ttl++)
                    {
                        PingReply reply = ping.Send(address, 2000, new byte[32], new PingOptions(ttl, true));
                        // Every reply adds a row, with its status text such as TimedOut or
                        // TtlExpired, and the reply's RoundtripTime as given.
                        AddHop(ttl.ToString(), reply.Address == null ? "*" : reply.Address.ToString(), reply.RoundtripTime + " ms", reply.Status.ToString());
                        if (reply.Status == IPStatus.Success)
                            return;
                    }
            }
            catch (Exception ex)
            {
                // The hop and time cells stay empty; GetBaseException gives the innermost error's
                // message, such as the resolver's.
                AddHop("", "*", "", target + ": " + ex.GetBaseException().Message);
            }
        }

        private void AddHop(params string[] cells)
        {
            // The row is built on the UI thread from the captured cells; if the window is already
            // closed, Post drops it.
            this.Post(new MethodInvoker(() => hops.Items.Add(new ListViewItem(cells))));
        }

        private void InitializeComponent()
        {
            this.hops = new System.Windows.Forms.ListView();
            // 
            // hops
            // 
            this.hops.Columns.Add("Hop", 50);
            this.hops.Columns.Add("Address", 250);
            this.hops.Columns.Add("Time", 80);
            this.hops.Columns.Add("Status", 300);
            this.hops.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hops.FullRowSelect = true;
            this.hops.View = System.Windows.Forms.View.Details;
            // 
            // TraceV4
            // 
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.hops);
        }

        #region Designer Logic

        private ListView hops;

        #endregion
    }
}
