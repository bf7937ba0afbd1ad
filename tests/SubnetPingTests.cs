/*
 * xUnit tests that drive the real windows. Each test runs on its own STA thread, shows Main or a
 * dialog, clicks menu items found by their text paths, and pumps messages with Until while
 * background pings and SNMP queries post back. Helpers find controls by type and read cells by row
 * name. A change to menu texts, control layout or column order breaks them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SubnetPing.Tests
{
    /// <summary>
    /// Runs inside the private network namespace of tests/run: 10.77.0.1, 10.77.0.5, fd77::1 and
    /// fd77::5 answer pings, and snmpd answers on 10.77.0.5. Each test runs its windows on a thread
    /// of its own, since Main_Load names its thread.
    /// </summary>
    public class SubnetPingTests
    {
        static SubnetPingTests()
        {
            // ThrowException makes an exception in an event handler propagate out of PerformClick
            // or DoEvents instead of showing the thread-exception dialog, so a test fails instead
            // of hanging.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
        }

        /// <summary>
        /// Runs test on a new STA thread, which WinForms needs, and rethrows any failure on the
        /// calling xUnit thread.
        /// </summary>
        private static void OnOwnThread(Action test)
        {
            ExceptionDispatchInfo failure = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    test();
                }
                catch (Exception ex)
                {
                    // Capture keeps the original stack trace for the rethrow after Join.
                    failure = ExceptionDispatchInfo.Capture(ex);
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Join blocks until test returns, including any message loops it runs.
            thread.Join();
            failure?.Throw();
        }

        /// <summary>
        /// Runs test with a Main window loaded, on a thread of its own.
        /// </summary>
        private static void InMain(Action<Main> test)
        {
            OnOwnThread(() =>
            {
                using (Main main = new Main())
                {
                    // Show raises Load and creates the handles before test runs, so posted results
                    // and menu clicks work.
                    main.Show();
                    test(main);
                }
            });
        }

        /// <summary>
        /// Handles the window messages until done holds, or for at most the given seconds.
        /// </summary>
        private static void Until(Func<bool> done, int seconds = 30)
        {
            // Pumps messages every 10 ms so that results posted from background threads get
            // applied. The time limit keeps a test from hanging, and the caller's asserts then
            // report what is missing. With done always false, it simply waits the given seconds.
            for (DateTime end = DateTime.Now.AddSeconds(seconds); !done() && DateTime.Now < end; Thread.Sleep(10))
                Application.DoEvents();
        }

        private static ToolStripItem Menu(Main main, params string[] path)
        {
            ToolStripItem item = null;
            foreach (string text in path)
                item = (item == null ? main.MainMenuStrip.Items : ((ToolStripMenuItem)item).DropDownItems)
                    .Cast<ToolStripItem>().First(i => i.Text == text);
            return item;
        }

        /// <summary>
        /// The rows of a scan window, once every host has its status.
        /// </summary>
        private static ListView Scanned(Form scan)
        {
            ListView rows = scan.Controls.OfType<ListView>().Single();
            // Status stays "" until ShowStatus fills it, so this waits up to 30 seconds for every
            // ping's result.
            Until(() => rows.Items.Cast<ListViewItem>().All(row => row.SubItems[1].Text != ""));
            return rows;
        }

        private static string Cell(ListView rows, string ip, int column)
        {
            // Items[ip] finds the row by its Name, which the scan sets to the address text; an
            // unknown name gives null and throws here.
            return rows.Items[ip].SubItems[column].Text;
        }

        [Fact]
        public void StartListsTheInterfacesAndQuitCloses()
        {
            OnOwnThread(() =>
            {
                Main main = null;
                EventHandler idle = null;
                // Runs on the first idle after Program.Main's loop starts, and removes itself so
                // it runs only once.
                idle = (sender, e) =>
                {
                    Application.Idle -= idle;
                    // Program.Main creates its own Main, so the test has to find it among the open
                    // forms.
                    main = Application.OpenForms.OfType<Main>().Single();
                    ToolStripItem[] interfaces = ((ToolStripMenuItem)Menu(main, "Scan Interface", "IPv4 Subnet Ping"))
                        .DropDownItems.Cast<ToolStripItem>().Skip(4).ToArray();
                    Assert.Equal(new[] { "10.77.0.1", "10.77.0.5" }, interfaces.Select(i => i.Text));
                    Assert.Equal(new[] { "#1 Scan 10.77.0.0/24", "#2 Scan 10.77.0.0/24" }, interfaces.Select(i => i.ToolTipText));
                    ToolStripItemCollection scan = ((ToolStripMenuItem)Menu(main, "Scan Interface")).DropDownItems;
                    Assert.Same(Menu(main, "Scan Interface", "Quit"), scan[scan.Count - 1]);
                    // Quit must end Application.Run; otherwise Program.Main never returns and the
                    // test hangs instead of reaching the assert.
                    scan[scan.Count - 1].PerformClick();
                };
                Application.Idle += idle;
                Program.Main();
                Assert.True(main.IsDisposed);
            });
        }

        [Fact]
        public void InterfaceItemScansItsSubnet()
        {
            InMain(main =>
            {
                Menu(main, "Scan Interface", "IPv4 Subnet Ping", "10.77.0.1").PerformClick();
                // Single also checks that one click opened exactly one scan window.
                SubnetScanV4 scan = (SubnetScanV4)main.Scanner.Single();
                Assert.Same(main, scan.MdiParent);
                Assert.StartsWith("10.77.0.0/24", scan.Text);
                ListView rows = Scanned(scan);
                // There are 254 rows, hosts .1 to .254, without the network and broadcast
                // addresses.
                Assert.Equal(254, rows.Items.Count);
                Assert.Equal(new[] { "Online", "Online", "Offline" }, new[] { "10.77.0.1", "10.77.0.5", "10.77.0.7" }.Select(ip => Cell(rows, ip, 1)));
            });
        }

        [Fact]
        public void RemoteIPv6SubnetScansItsRange()
        {
            InMain(main =>
            {
                // Built directly as a remote scan with a 64-byte buffer, hop limit 128 and a 2000
                // ms timeout, without the dialog.
                SubnetScanV6 scan = new SubnetScanV6("fd77::1", 64, 128, 2000, false) { MdiParent = main };
                scan.Show();
                ListView rows = Scanned(scan);
                // Index 254 is the 255th row, host ::ff, since the /120 runs from ::1 to ::ff.
                Assert.Equal("fd77::ff", rows.Items[254].Text);
                Assert.Equal(new[] { "Online", "Online", "Offline" }, new[] { "fd77::1", "fd77::5", "fd77::7" }.Select(ip => Cell(rows, ip, 1)));
            });
        }

        /// <summary>
        /// Types the entry into the dialog and presses OK; a refusal must say why in the dialog.
        /// </summary>
        private static DialogResult Submit(SubnetAddV4 dialog, string entry)
        {
            // Button.PerformClick acts only on a button that can be selected, which needs the
            // dialog shown.
            dialog.Show();
            dialog.Controls.OfType<TextBox>().Single().Text = entry;
            ((Button)dialog.AcceptButton).PerformClick();
            // A refusal leaves DialogResult at None, and the error Label must then hold the
            // message.
            if (dialog.DialogResult != DialogResult.OK)
                Assert.NotEqual("", dialog.Controls.OfType<Label>().Single().Text);
            return dialog.DialogResult;
        }

        [Fact]
        public void DialogsAcceptOnlyTheirKindOfEntry()
        {
            OnOwnThread(() =>
            {
                // v4Refused and v6Refused only ever get refused entries, so the last assert shows
                // that refusals leave the properties empty.
                using (SubnetAddV4 v4 = new SubnetAddV4())
                using (SubnetAddV4 v4Refused = new SubnetAddV4())
                using (SubnetAddV6 v6 = new SubnetAddV6())
                using (SubnetAddV6 v6Refused = new SubnetAddV6())
                using (HostAdd host = new HostAdd())
                {
                    Assert.Equal(DialogResult.None, Submit(v4Refused, ""));
                    Assert.Equal(DialogResult.None, Submit(v4Refused, "fd77::5"));
                    Assert.Equal(DialogResult.None, Submit(v6Refused, "10.77.0.5"));
                    // HostAdd takes any text, but a single space trims to empty and is refused.
                    Assert.Equal(DialogResult.None, Submit(host, " "));
                    Assert.Equal(DialogResult.OK, Submit(v4, "10.77.0.5"));
                    Assert.Equal(DialogResult.OK, Submit(v6, "fd77::5"));
                    Assert.Equal(new[] { "", "", "10.77.0.5", "fd77::5" }, new[] { v4Refused.IpV4, v6Refused.IpV6, v4.IpV4, v6.IpV6 });
                }
            });
        }

        /// <summary>
        /// Opens the trace in main as Main does; it must end with one row, whose hop, address and
        /// status this returns.
        /// </summary>
        private static string[] Trace(Main main, TraceV4 trace)
        {
            // Made a child of main, like the scan windows.
            trace.MdiParent = main;
            trace.Show();
            ListView hops = trace.Controls.OfType<ListView>().Single();
            Until(() => hops.Items.Count > 0);
            // After the first row, it waits one more second, so Assert.Single would catch a second
            // row added late.
            Until(() => false, 1);
            ListViewItem hop = Assert.Single(hops.Items.Cast<ListViewItem>());
            // Returns the hop, address and status; the time column varies and is left out.
            return new[] { hop.Text, hop.SubItems[1].Text, hop.SubItems[3].Text };
        }

        [Fact]
        public void TraceEndsAtTheTargetOrSaysWhyNot()
        {
            InMain(main =>
            {
                Assert.Equal(new[] { "1", "10.77.0.5", "Success" }, Trace(main, new TraceV4("10.77.0.5")));
                Assert.Equal(new[] { "1", "fd77::5", "Success" }, Trace(main, new TraceV6("fd77::5")));
                Assert.Equal(new[] { "1", "127.0.0.1", "Success" }, Trace(main, new TraceV6("localhost")));
                // Names under .invalid never resolve, so the trace must end with the error row
                // from its catch.
                string[] error = Trace(main, new TraceV6("no-such-host.invalid"));
                Assert.Equal("*", error[1]);
                Assert.StartsWith("no-such-host.invalid: ", error[2]);
            });
        }

        [Fact]
        public void BetaSnmpDetectionDescribesTheOnlineHosts()
        {
            InMain(main =>
            {
                Menu(main, "Scan Interface", "IPv4 Subnet Ping", "10.77.0.1").PerformClick();
                ListView rows = Scanned(main.Scanner[0]);
                // Items[0] is the scan window's SNMP button.
                ToolStripItem button = main.Scanner[0].Controls.OfType<ToolStrip>().Single().Items[0];
                ToolStripMenuItem beta = (ToolStripMenuItem)Menu(main, "Help", "Enable BETA Features", "SNMP device detection");
                // Available reads the value toggleBeta set, whereas Visible would also depend on
                // the toolstrip being shown.
                Assert.False(button.Available);
                // Each click toggles both the menu check and the open scan's button.
                beta.PerformClick();
                Assert.True(beta.Checked && button.Available);
                beta.PerformClick();
                Assert.False(beta.Checked || button.Available);
                beta.PerformClick();
                button.PerformClick();
                Until(() => Cell(rows, "10.77.0.5", 2) != "");
                Until(() => false, 3);
                Assert.Equal("SubnetPing test agent", Cell(rows, "10.77.0.5", 2));
                Assert.Equal("", Cell(rows, "10.77.0.1", 2));
                // A scan opened after enabling gets its button from its own OnLoad, since Main
                // toggles only the windows already open.
                Menu(main, "Scan Interface", "IPv4 Subnet Ping", "10.77.0.5").PerformClick();
                Assert.True(main.Scanner[1].Controls.OfType<ToolStrip>().Single().Items[0].Available);
            });
        }

        [Fact]
        public void HelpMenuOpensEulaHelpAndAbout()
        {
            InMain(main =>
            {
                List<string> shown = new List<string>();
                // A dialog shown with ShowDialog runs its own loop, which raises Idle, so this
                // handler can read and close it and let PerformClick return.
                EventHandler idle = (sender, e) =>
                {
                    // ToArray copies the open forms first, because Close changes
                    // Application.OpenForms during the loop.
                    foreach (Eula dialog in Application.OpenForms.OfType<Eula>().ToArray())
                    {
                        shown.Add(dialog.Text + ": " + dialog.Controls.OfType<TextBox>().Single().Text);
                        dialog.Close();
                    }
                };
                Application.Idle += idle;
                foreach (string item in new[] { "End User License Agreement (EULA)", "How to use this Software (Help)", "About this Software (Build)" })
                    Menu(main, "Help", item).PerformClick();
                Application.Idle -= idle;
                Assert.StartsWith("End User License Agreement: SubnetPing is provided as is, without warranty", shown[0]);
                Assert.StartsWith("How to use this Software: Scan Interface > IPv4 Subnet Ping", shown[1]);
                // About builds its text from the assembly name and version, so the expected value
                // is computed the same way.
                Assert.Equal("About this Software: SubnetPing\r\nVersion " + typeof(Main).Assembly.GetName().Version, shown[2]);
            });
        }
    }
}
