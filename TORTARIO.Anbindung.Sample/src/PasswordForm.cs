/*
 * Modal password prompt: the caller sets Label, shows the form as a dialog and reads Password once
 * it returns OK.
 */
using System.Windows.Forms;

namespace TORTARIO.Anbindung.Sample
{
    /// <summary>
    /// Asks for a password; Label tells what it is for.
    /// </summary>
    public class PasswordForm : Form
    {
        private readonly System.Windows.Forms.Label lblText = new System.Windows.Forms.Label();
        private readonly TextBox tbPassword = new TextBox();

        public PasswordForm()
        {
            this.Text = "Password";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            // With Manual placement the form opens at its Location, which the caller sets before
            // showing it.
            this.StartPosition = FormStartPosition.Manual;
            this.ClientSize = new System.Drawing.Size(320, 90);
            this.lblText.SetBounds(8, 8, 304, 20);
            this.tbPassword.SetBounds(8, 30, 304, 20);
            this.tbPassword.UseSystemPasswordChar = true;
            Button btOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button btCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            // The buttons end at 156+75=231 and 237+75=312, leaving the same 8-pixel right margin
            // as on the left.
            btOK.SetBounds(156, 58, 75, 23);
            btCancel.SetBounds(237, 58, 75, 23);
            this.Controls.AddRange(new Control[] { this.lblText, this.tbPassword, btOK, btCancel });
            // Enter clicks OK and Esc clicks Cancel; each button's DialogResult then closes the
            // modal dialog with that value.
            this.AcceptButton = btOK;
            this.CancelButton = btCancel;
        }

        public string Label
        {
            get { return this.lblText.Text; }
            set { this.lblText.Text = value; }
        }

        public string Password
        {
            get { return this.tbPassword.Text; }
        }
    }
}
