/*
 * A dialog that checks its one entry when OK is pressed. An empty entry, or one that is not an
 * address of the required family, puts a red message under the box and leaves the dialog open. A
 * valid entry is stored in Entry and sets DialogResult to OK. Subclasses choose the title, the
 * family and the wording of the messages through the protected constructor.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace SubnetPing
{
    /// <summary>
    /// Asks for one IPv4 address; SubnetAddV6 and HostAdd ask the same way for their kind of entry.
    /// </summary>
    public class SubnetAddV4 : Form
    {
        private readonly AddressFamily family;
        /// <summary>
        /// kind fills both error messages, e.g. "Enter an IPv4 address." or "fd77::5 is not an IPv4
        /// address."
        /// </summary>
        private readonly string kind;
        /// <summary>
        /// Stays empty until an entry is accepted, so a cancelled or refused dialog reports "".
        /// </summary>
        protected string Entry = "";

        public string IpV4 { get { return Entry; } }

        public SubnetAddV4() : this("Add IPv4 Subnet", AddressFamily.InterNetwork, "an IPv4 address")
        {
        }

        /// <summary>
        /// AddressFamily.Unspecified accepts any entry that is not empty.
        /// </summary>
        protected SubnetAddV4(string title, AddressFamily family, string kind)
        {
            InitializeComponent();
            Text = title;
            this.family = family;
            this.kind = kind;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            IPAddress address = null;
            // The entry is trimmed first, so an entry of only spaces counts as empty.
            string entry = entryBox.Text.Trim();
            if (entry == "")
                errorLabel.Text = "Enter " + kind + ".";
            else if (family != AddressFamily.Unspecified && !(IPAddress.TryParse(entry, out address) && address.AddressFamily == family))
                errorLabel.Text = entry + " is not " + kind + ".";
            else
            {
                // An address is stored as IPAddress gives it back, e.g. "fd77:0::5" becomes
                // "fd77::5". With Unspecified, address stays null and the trimmed text is kept as
                // typed.
                Entry = address == null ? entry : address.ToString();
                // Only this line sets a result; okButton has no DialogResult of its own, so a
                // refusal leaves the result None.
                DialogResult = DialogResult.OK;
            }
        }

        private void InitializeComponent()
        {
            this.entryBox = new System.Windows.Forms.TextBox();
            this.errorLabel = new System.Windows.Forms.Label();
            this.buttons = new System.Windows.Forms.FlowLayoutPanel();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            // 
            // entryBox
            // 
            this.entryBox.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // errorLabel
            // 
            this.errorLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errorLabel.ForeColor = System.Drawing.Color.Red;
            // 
            // buttons
            // 
            this.buttons.AutoSize = true;
            this.buttons.Controls.AddRange(new System.Windows.Forms.Control[] { this.cancelButton, this.okButton });
            this.buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            // 
            // okButton
            // 
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Text = "Cancel";
            // 
            // SubnetAddV4
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(320, 90);
            this.Controls.Add(this.errorLabel);
            this.Controls.Add(this.entryBox);
            this.Controls.Add(this.buttons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        }

        #region Designer Logic

        private TextBox entryBox;
        private Label errorLabel;
        private FlowLayoutPanel buttons;
        private Button okButton;
        private Button cancelButton;

        #endregion
    }
}
