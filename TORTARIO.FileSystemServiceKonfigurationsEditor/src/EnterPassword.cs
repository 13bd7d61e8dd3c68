/*
 * Modal, fixed-size password dialog: a caption label above a masked text box, with OK and Cancel
 * buttons that close the form with their DialogResult. The caller sets Label before showing it and
 * reads Password once ShowDialog returns OK. Enter and Escape act as the two buttons.
 */
using System.Windows.Forms;

namespace TORTARIO.FileSystemServiceKonfigurationsEditor
{
    /// <summary>
    /// Asks for a password; Label tells what it is for.
    /// </summary>
    public class EnterPassword : Form
    {
        private readonly System.Windows.Forms.Label lblText = new System.Windows.Forms.Label { Dock = DockStyle.Top };
        private readonly TextBox txtPassword = new TextBox { Dock = DockStyle.Top, UseSystemPasswordChar = true };

        public EnterPassword()
        {
            Text = "Password";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new System.Drawing.Size(320, 80);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.AddRange(new Control[] { btnCancel, btnOK });
            // Docked controls are laid out from the last one in the collection backwards, so
            // lblText, added after txtPassword, takes the top edge and the text box sits below it.
            Controls.AddRange(new Control[] { txtPassword, lblText, buttons });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        public string Label
        {
            get { return lblText.Text; }
            set { lblText.Text = value; }
        }

        public string Password
        {
            get { return txtPassword.Text; }
        }
    }
}
