/*
 * A fixed-size, read-only, scrollable text dialog with an OK button that sets DialogResult to OK.
 * The public constructor fills it with the licence terms, and the protected one lets Help and
 * About set their own title and text.
 */
using System.Windows.Forms;

namespace SubnetPing
{
    /// <summary>
    /// The licence terms; Help and About show their text in the same dialog.
    /// </summary>
    public class Eula : Form
    {
        public Eula() : this("End User License Agreement",
            "SubnetPing is provided as is, without warranty of any kind. The authors are not liable for any damage "
            + "that comes of its use.\r\n\r\nScan, trace and query only networks and hosts that you are allowed to scan.")
        {
        }

        protected Eula(string title, string text)
        {
            // InitializeComponent has to run first, because textBox is null until it creates the
            // control.
            InitializeComponent();
            Text = title;
            textBox.Text = text;
        }

        private void InitializeComponent()
        {
            this.textBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            // 
            // textBox
            // 
            this.textBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox.Multiline = true;
            this.textBox.ReadOnly = true;
            this.textBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okButton.Text = "OK";
            // 
            // Eula
            // 
            this.AcceptButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        }

        #region Designer Logic

        private TextBox textBox;
        private Button okButton;

        #endregion
    }
}
