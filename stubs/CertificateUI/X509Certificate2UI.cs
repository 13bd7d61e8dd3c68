// Stand-in for the certificate selection dialog of System.Security (X509Certificate2UI), which
// Mono does not implement: a plain dialog that lists the given certificates and returns the
// chosen one.
using System.Windows.Forms;

namespace System.Security.Cryptography.X509Certificates
{
    public enum X509SelectionFlag
    {
        SingleSelection = 0,
    }

    public static class X509Certificate2UI
    {
        /// <summary>
        /// The selectionFlag argument is ignored, so at most one certificate comes back, whereas
        /// the System.Security dialog lets MultiSelection, which this enum lacks, return several.
        /// </summary>
        public static X509Certificate2Collection SelectFromCollection(X509Certificate2Collection certificates, string title, string message, X509SelectionFlag selectionFlag)
        {
            X509Certificate2Collection chosen = new X509Certificate2Collection();
            using (Form form = new Form())
            {
                form.Text = title;
                form.Width = 520;
                form.Height = 300;
                Label label = new Label { Text = message, Dock = DockStyle.Top, Height = 40 };
                ListBox list = new ListBox { Dock = DockStyle.Fill };
                foreach (X509Certificate2 cert in certificates)
                    list.Items.Add(cert.Subject + " (SerialNumber: " + cert.SerialNumber + "; Issuer: " + cert.Issuer + ")");
                if (list.Items.Count > 0)
                    list.SelectedIndex = 0;
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 35, FlowDirection = FlowDirection.RightToLeft };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                buttons.Controls.Add(cancel);
                buttons.Controls.Add(ok);
                form.Controls.Add(list);
                form.Controls.Add(label);
                form.Controls.Add(buttons);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog() == DialogResult.OK && list.SelectedIndex >= 0)
                    chosen.Add(certificates[list.SelectedIndex]);
            }
            return chosen;
        }
    }
}
