/*
 * Main is the MDI parent window that builds its scan menu from the local host's addresses and
 * opens scan and traceroute windows as children. When the form loads, it adds one menu entry per
 * IPv4 address and one per IPv6 link-local address. Clicking an entry passes that entry's text
 * back as the address for a new SubnetScanV4 or SubnetScanV6 window. Custom targets come from
 * input dialogs instead. Every scan window is added to the shared Scanner array and removed again
 * when it closes, so the beta toggle can push its state to each open scan window.
 */
using System;
using System.Windows.Forms;
using SnmpSharpNet;
using System.Net.Sockets;
using System.Net;
using System.Threading;

namespace SubnetPing
{
    public class Main : Form
    {

        /// <summary>
        /// Open scan windows. This stays null until the first scan opens, and each add or remove
        /// replaces the array with a new one. After the last window closes it is an empty array,
        /// not null. The beta loop casts every element to SubnetScanFormInterface, so any form
        /// stored here must implement it.
        /// </summary>
        public Form[] Scanner = null;

        /// <summary>
        /// Mirrors the check mark on the SNMP beta menu item; only the beta click handler changes
        /// it.
        /// </summary>
        public bool BetaFeatures = false;
        public bool IPv4Scan = true;
        public bool IPv6Scan = true;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Resolved once, when the class is first used, so the address list stays fixed for the
        /// life of the process and interfaces added later only appear after a restart.
        /// </summary>
        public static IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());
        public delegate void ClientCallback(string ip, bool online);

        public Main()
        {
            // Must run first: it creates the menu items that Main_Load appends to, and it wires
            // the Load event itself.
            InitializeComponent();
        }

        private void Main_Load(object sender, EventArgs e)
        {

            // Numbers IPv4 entries from 1 in their tooltips; the IPv6 loop also increments it, but
            // its tooltips show ScopeId instead.
            int interfaceCounter = 1;


            foreach (var i in host.AddressList)
            {
                // only draw IPv4
                if (i.AddressFamily == AddressFamily.InterNetwork)
                {
                    // The entry text is the bare address; the click handler reads it back through
                    // sender.ToString(), which returns the item's Text.
                    ToolStripMenuItem item = new ToolStripMenuItem(i.ToString());
                    item.Click += interfaceIPv4SubnetToolStripMenuItem_Click;
                    item.AutoToolTip = true;
                    item.ToolTipText = "#" + interfaceCounter + " Scan " + i.ToString().Substring(0, i.ToString().LastIndexOf(".")) + ".0/24";
                    iPv4ToolStripMenuItem.DropDownItems.Add(item);
                    interfaceCounter++;
                }
            }

            foreach (IPAddress i in host.AddressList)
            {
                // only draw IPv6
                if (i.AddressFamily == AddressFamily.InterNetworkV6)
                {
                    // Only link-local addresses get entries, so global or other IPv6 addresses on
                    // the host are skipped.
                    if (i.IsIPv6LinkLocal == true)
                    {
                        ToolStripMenuItem item = new ToolStripMenuItem(i.ToString());
                        item.Click += interfaceIPv6SubnetToolStripMenuItem_Click;
                        item.AutoToolTip = true;
                        item.Visible = true;
                        // For link-local addresses ScopeId is the interface index, so the tooltip
                        // reads like "#12 Scan" followed by the address text.
                        item.ToolTipText = "#" + i.ScopeId + " Scan " + i.ToString();
                        iPv6ToolStripMenuItem.DropDownItems.Add(item);
                        interfaceCounter++;
                    }
                }
            }

            // Appended after the designer items, so the separator and Quit always come last in the
            // top-level menu.
            interfaceToolStripMenuItem.DropDownItems.Add(new ToolStripSeparator());

            ToolStripItem quittsi = new ToolStripMenuItem("Quit");
            quittsi.Click += QuitMenuItem_Click;
            quittsi.AutoToolTip = true;
            quittsi.ToolTipText = "Shutdown and Exit";
            interfaceToolStripMenuItem.DropDownItems.Add(quittsi);

            // A thread name can be set only once; a second assignment throws, so nothing else may
            // name the UI thread first.
            Thread.CurrentThread.Name = "SubnetPing//Console";
        }

        private void interfaceIPv6SubnetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the same constructor values as the custom-subnet path except the last flag,
            // which is true for interface-launched scans and false for custom ones.
            SubnetScanV6 scanner = new SubnetScanV6(
                sender.ToString(),
                64,
                128,
                2000,
                true
            );
            // MdiParent is set before Show so the window opens inside this form; it is maximized
            // only after it is shown.
            scanner.MdiParent = this;
            scanner.Show();
            scanner.WindowState = FormWindowState.Maximized;
            scanner.Focus();

            // add form to runtime instance array to handle Beta toolstrip manipulation
            Scanner = Extensions.AddItemToArray(Scanner, scanner);
            // The removal compares by reference and reassigns the whole array, so the lambda
            // captures this form, not the array at the time of opening.
            scanner.FormClosed += (closed, args) => Scanner = Array.FindAll(Scanner, form => form != closed);
            return;
        }

        private void interfaceIPv4SubnetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same flow as the IPv6 handler: the clicked entry's text becomes the target, and the
            // window joins Scanner until it closes.
            SubnetScanV4 scanner = new SubnetScanV4(
                sender.ToString(),
                64,
                128,
                2000,
                true
            );
            scanner.MdiParent = this;
            scanner.Show();
            scanner.WindowState = FormWindowState.Maximized;
            scanner.Focus();

            // add form to runtime instance array to handle Beta toolstrip manipulation
            Scanner = Extensions.AddItemToArray(Scanner, scanner);
            scanner.FormClosed += (closed, args) => Scanner = Array.FindAll(Scanner, form => form != closed);
            return;
        }

        private void QuitMenuItem_Click(object sender, EventArgs e)
        {
            // Closes all open windows, including every MDI child, and ends the message loop.
            Application.Exit();
        }

        private void eulaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ShowDialog does not dispose the form when it closes, so the using block releases it
            // after the modal dialog returns.
            using (Eula eulabox = new Eula())
                eulabox.ShowDialog();
        }

        private void aboutThisSoftwareToolStripMenuItem_Click(object sender, EventArgs e)
        {

            using (About aboutbox = new About())
                    aboutbox.ShowDialog();
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (Help helpbox = new Help())
                    helpbox.ShowDialog();
        }

        /// <summary>
        /// Flips the flag and check mark together, then pushes the new state to every open scan
        /// window. Windows opened later are not informed by this method.
        /// </summary>
        private void enableSNMPDeviceDetectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (BetaFeatures == false)
            {
                BetaFeatures = true;
                enableSNMPDeviceDetectionToolStripMenuItem.Checked = true;
            }
            else
            {
                BetaFeatures = false;
                enableSNMPDeviceDetectionToolStripMenuItem.Checked = false;
            }

            // Guards only the state before any scan has opened; after that the array may be empty
            // but never null here.
            if (Scanner != null) // we have open forms!
            {
                foreach (SubnetScanFormInterface linkForm in Scanner)
                {
                    linkForm.toggleBeta(BetaFeatures);
                }
            }

        }

        private void customSubnetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An empty string marks "nothing chosen": cancelling, or confirming with an empty
            // IpV4, opens no window.
            string subnet = "";
            using (SubnetAddV4 dialog = new SubnetAddV4())
            {
                dialog.ShowDialog();
                if (dialog.DialogResult == DialogResult.OK)
                {
                    subnet = dialog.IpV4;
                }
            }

            if (subnet != "")
            {
                SubnetScanV4 scanner = new SubnetScanV4(
                    subnet,
                    64,
                    128,
                    2000,
                    false
                );
                scanner.MdiParent = this;
                scanner.Show();
                scanner.WindowState = FormWindowState.Maximized;
                scanner.Focus();

                // add form to runtime instance array to handle Beta toolstrip manipulation
                Scanner = Extensions.AddItemToArray(Scanner, scanner);
                scanner.FormClosed += (closed, args) => Scanner = Array.FindAll(Scanner, form => form != closed);
            }

        }

        /// <summary>
        /// Trace windows are not added to Scanner, so the beta toggle never reaches them. The
        /// designer hides this menu item.
        /// </summary>
        private void tracerouteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string subnet = "";
            using (SubnetAddV4 dialog = new SubnetAddV4())
            {
                dialog.Text = "Add IPv4 Target";
                dialog.ShowDialog();
                if (dialog.DialogResult == DialogResult.OK)
                {
                    subnet = dialog.IpV4;
                }
            }

            if (subnet != "")
            {
                TraceV4 tracer = new TraceV4(subnet);
                tracer.MdiParent = this;
                tracer.Show();
                tracer.WindowState = FormWindowState.Maximized;
                tracer.Focus();
            }

        }

        /// <summary>
        /// IPv6 counterpart of the IPv4 traceroute handler, reading the dialog's IpV6 value; its
        /// menu item is hidden by the designer.
        /// </summary>
        private void tracerouteToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            string subnet = "";
            using (SubnetAddV6 dialog = new SubnetAddV6())
            {
                dialog.Text = "Add IPv6 Target";
                dialog.ShowDialog();
                if (dialog.DialogResult == DialogResult.OK)
                {
                    subnet = dialog.IpV6;
                }
            }

            if (subnet != "")
            {
                TraceV6 tracer = new TraceV6(subnet);
                tracer.MdiParent = this;
                tracer.Show();
                tracer.WindowState = FormWindowState.Maximized;
                tracer.Focus();
            }


        }

        /// <summary>
        /// Same flow as the custom IPv4 scan, but with the IPv6 dialog and scanner; the final flag
        /// is false, as for every custom target.
        /// </summary>
        private void customRemoteSubnetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string subnet = "";
            using (SubnetAddV6 dialog = new SubnetAddV6())
            {
                dialog.ShowDialog();
                if (dialog.DialogResult == DialogResult.OK)
                {
                    subnet = dialog.IpV6;
                }
            }

            if (subnet != "")
            {
                SubnetScanV6 scanner = new SubnetScanV6(
                    subnet,
                    64,
                    128,
                    2000,
                    false
                );
                scanner.MdiParent = this;
                scanner.Show();
                scanner.WindowState = FormWindowState.Maximized;
                scanner.Focus();

                // add form to runtime instance array to handle Beta toolstrip manipulation
                Scanner = Extensions.AddItemToArray(Scanner, scanner);
                scanner.FormClosed += (closed, args) => Scanner = Array.FindAll(Scanner, form => form != closed);
            }

        }

        /// <summary>
        /// Any host string from the dialog, whatever its address family, goes to TraceV6.
        /// </summary>
        private void tracerouteHostnameToolStripMenuItem_Click(object sender, EventArgs e)
        {

            string tracehost = "";
            using (HostAdd dialog = new HostAdd())
            {
                dialog.ShowDialog();
                if (dialog.DialogResult == DialogResult.OK)
                {
                    tracehost = dialog.Host;
                }
            }

            if (tracehost != "")
            {
                TraceV6 tracer = new TraceV6(tracehost);
                tracer.MdiParent = this;
                tracer.Show();
                tracer.WindowState = FormWindowState.Maximized;
                tracer.Focus();
            }

        }

        /// <summary>
        /// The container is disposed only on explicit disposal, not from a finalizer, before the
        /// base Form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds the fixed menu tree and makes this form an MDI container. Main_Load later appends
        /// address entries below the trailing separator in each address-family submenu.
        /// </summary>
        private void InitializeComponent()

        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.interfaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iPv4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tracerouteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.customSubnetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.iPv6ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tracerouteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eulaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutThisSoftwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.betaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableSNMPDeviceDetectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tracerouteHostnameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.customRemoteSubnetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.MainMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainMenu
            // 
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.interfaceToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Size = new System.Drawing.Size(884, 24);
            this.MainMenu.TabIndex = 1;
            this.MainMenu.Text = "MainMenu";
            // 
            // interfaceToolStripMenuItem
            // 
            this.interfaceToolStripMenuItem.AutoToolTip = true;
            this.interfaceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iPv4ToolStripMenuItem,
            this.iPv6ToolStripMenuItem,
            this.toolStripSeparator5,
            this.tracerouteHostnameToolStripMenuItem});
            this.interfaceToolStripMenuItem.Name = "interfaceToolStripMenuItem";
            this.interfaceToolStripMenuItem.Size = new System.Drawing.Size(93, 20);
            this.interfaceToolStripMenuItem.Text = "Scan Interface";
            this.interfaceToolStripMenuItem.ToolTipText = "Choose Interface to Scan";
            // 
            // iPv4ToolStripMenuItem
            // 
            this.iPv4ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tracerouteToolStripMenuItem,
            this.toolStripSeparator3,
            this.customSubnetToolStripMenuItem,
            this.toolStripSeparator1});
            this.iPv4ToolStripMenuItem.Name = "iPv4ToolStripMenuItem";
            this.iPv4ToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.iPv4ToolStripMenuItem.Text = "IPv4 Subnet Ping";
            // 
            // tracerouteToolStripMenuItem
            // 
            this.tracerouteToolStripMenuItem.Name = "tracerouteToolStripMenuItem";
            this.tracerouteToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.tracerouteToolStripMenuItem.Text = "Traceroute";
            this.tracerouteToolStripMenuItem.ToolTipText = "Traceroute (IPv4)";
            this.tracerouteToolStripMenuItem.Visible = false;
            this.tracerouteToolStripMenuItem.Click += new System.EventHandler(this.tracerouteToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(205, 6);
            this.toolStripSeparator3.Visible = false;
            // 
            // customSubnetToolStripMenuItem
            // 
            this.customSubnetToolStripMenuItem.Name = "customSubnetToolStripMenuItem";
            this.customSubnetToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.customSubnetToolStripMenuItem.Text = "Custom (Remote) Subnet";
            this.customSubnetToolStripMenuItem.ToolTipText = "Scan custom IPv4/24";
            this.customSubnetToolStripMenuItem.Click += new System.EventHandler(this.customSubnetToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(205, 6);
            // 
            // iPv6ToolStripMenuItem
            // 
            this.iPv6ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tracerouteToolStripMenuItem1,
            this.toolStripSeparator4,
            this.customRemoteSubnetToolStripMenuItem,
            this.toolStripSeparator6});
            this.iPv6ToolStripMenuItem.Name = "iPv6ToolStripMenuItem";
            this.iPv6ToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.iPv6ToolStripMenuItem.Text = "IPv6 Neighbor Discovery";
            // 
            // tracerouteToolStripMenuItem1
            // 
            this.tracerouteToolStripMenuItem1.Name = "tracerouteToolStripMenuItem1";
            this.tracerouteToolStripMenuItem1.Size = new System.Drawing.Size(208, 22);
            this.tracerouteToolStripMenuItem1.Text = "Traceroute";
            this.tracerouteToolStripMenuItem1.ToolTipText = "Traceroute (IPv6)";
            this.tracerouteToolStripMenuItem1.Visible = false;
            this.tracerouteToolStripMenuItem1.Click += new System.EventHandler(this.tracerouteToolStripMenuItem1_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(205, 6);
            this.toolStripSeparator4.Visible = false;
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.AutoToolTip = true;
            this.aboutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eulaToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.aboutThisSoftwareToolStripMenuItem,
            this.toolStripSeparator2,
            this.betaToolStripMenuItem});
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.aboutToolStripMenuItem.Text = "Help";
            this.aboutToolStripMenuItem.ToolTipText = "About this Software";
            // 
            // eulaToolStripMenuItem
            // 
            this.eulaToolStripMenuItem.Name = "eulaToolStripMenuItem";
            this.eulaToolStripMenuItem.Size = new System.Drawing.Size(263, 22);
            this.eulaToolStripMenuItem.Text = "End User License Agreement (EULA)";
            this.eulaToolStripMenuItem.Click += new System.EventHandler(this.eulaToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(263, 22);
            this.helpToolStripMenuItem.Text = "How to use this Software (Help)";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // aboutThisSoftwareToolStripMenuItem
            // 
            this.aboutThisSoftwareToolStripMenuItem.Name = "aboutThisSoftwareToolStripMenuItem";
            this.aboutThisSoftwareToolStripMenuItem.Size = new System.Drawing.Size(263, 22);
            this.aboutThisSoftwareToolStripMenuItem.Text = "About this Software (Build)";
            this.aboutThisSoftwareToolStripMenuItem.Click += new System.EventHandler(this.aboutThisSoftwareToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(260, 6);
            // 
            // betaToolStripMenuItem
            // 
            this.betaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enableSNMPDeviceDetectionToolStripMenuItem});
            this.betaToolStripMenuItem.Name = "betaToolStripMenuItem";
            this.betaToolStripMenuItem.Size = new System.Drawing.Size(263, 22);
            this.betaToolStripMenuItem.Text = "Enable BETA Features";
            // 
            // enableSNMPDeviceDetectionToolStripMenuItem
            // 
            this.enableSNMPDeviceDetectionToolStripMenuItem.Name = "enableSNMPDeviceDetectionToolStripMenuItem";
            this.enableSNMPDeviceDetectionToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.enableSNMPDeviceDetectionToolStripMenuItem.Text = "SNMP device detection";
            this.enableSNMPDeviceDetectionToolStripMenuItem.Click += new System.EventHandler(this.enableSNMPDeviceDetectionToolStripMenuItem_Click);
            // 
            // tracerouteHostnameToolStripMenuItem
            // 
            this.tracerouteHostnameToolStripMenuItem.Name = "tracerouteHostnameToolStripMenuItem";
            this.tracerouteHostnameToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.tracerouteHostnameToolStripMenuItem.Text = "Traceroute (Hostname)";
            this.tracerouteHostnameToolStripMenuItem.ToolTipText = "Traceroute a Host by DNS (IPv6/IPv6)";
            this.tracerouteHostnameToolStripMenuItem.Click += new System.EventHandler(this.tracerouteHostnameToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(200, 6);
            // 
            // customRemoteSubnetToolStripMenuItem
            // 
            this.customRemoteSubnetToolStripMenuItem.Name = "customRemoteSubnetToolStripMenuItem";
            this.customRemoteSubnetToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.customRemoteSubnetToolStripMenuItem.Text = "Custom (Remote) Subnet";
            this.customRemoteSubnetToolStripMenuItem.Click += new System.EventHandler(this.customRemoteSubnetToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(205, 6);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(884, 461);
            this.Controls.Add(this.MainMenu);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.MainMenu;
            this.Name = "Main";
            this.Text = "SubnetPing";
            this.Load += new System.EventHandler(this.Main_Load);
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #region Designer Logic

        private MenuStrip MainMenu;
        private ToolStripMenuItem interfaceToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem eulaToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutThisSoftwareToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem betaToolStripMenuItem;
        private ToolStripMenuItem enableSNMPDeviceDetectionToolStripMenuItem;
        /// <summary>
        /// Besides their designer children, these two submenus receive the per-address entries
        /// added at load time.
        /// </summary>
        private ToolStripMenuItem iPv4ToolStripMenuItem;
        private ToolStripMenuItem customSubnetToolStripMenuItem;
        private ToolStripMenuItem iPv6ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem tracerouteToolStripMenuItem;
        private ToolStripMenuItem tracerouteToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem tracerouteHostnameToolStripMenuItem;
        private ToolStripMenuItem customRemoteSubnetToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;

        #endregion
    }
}
