// Stand-in for ObjectPickerHelper2Lib, the COM library of the Active Directory object picker,
// which this machine lacks: a plain dialog in which the user chooses a well-known local account
// or types a domain account as DOMAIN\user or user@domain.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ObjectPickerHelper2Lib
{
    public interface IADObjectInfo
    {
        string ADPath { get; }
        string Name { get; }
        string UPN { get; }
    }

    public interface IADObjectColl : IEnumerable
    {
    }

    public interface IADObjectPicker
    {
        uint InitInfo_OptionFlags { get; set; }
        uint DownLevelFilterFlags { get; set; }
        uint UplevelFilterFlags_Both { get; set; }
        int InvokeDialog(int hwndParent);
        object ADObjectsColl { get; }
    }

    class ADObjectInfo : IADObjectInfo
    {
        public string ADPath { get; set; }
        public string Name { get; set; }
        public string UPN { get; set; }
    }

    class ADObjectColl : List<IADObjectInfo>, IADObjectColl
    {
    }

    public class ADObjectPickerClass : IADObjectPicker
    {
        /// <summary>The well-known local accounts offered in the list.</summary>
        static readonly string[] LocalAccounts = { @"NT AUTHORITY\NETWORK SERVICE", @"NT AUTHORITY\LOCAL SERVICE", @"NT AUTHORITY\SYSTEM" };

        readonly ADObjectColl chosen = new ADObjectColl();

        /// <summary>
        /// These flags are only stored: InvokeDialog reads neither them nor hwndParent, so any
        /// typed account is taken. The Windows object picker limits its choices by such filter
        /// flags.
        /// </summary>
        public uint InitInfo_OptionFlags { get; set; }
        public uint DownLevelFilterFlags { get; set; }
        public uint UplevelFilterFlags_Both { get; set; }

        public object ADObjectsColl
        {
            get { return chosen; }
        }

        public int InvokeDialog(int hwndParent)
        {
            chosen.Clear();
            using (Form form = new Form())
            {
                form.Text = "Select User";
                form.Width = 400;
                form.Height = 130;
                Label label = new Label { Text = @"Account (a local one, or DOMAIN\user or user@domain):", Dock = DockStyle.Top, Height = 20 };
                ComboBox account = new ComboBox { Dock = DockStyle.Top };
                account.Items.AddRange(LocalAccounts);
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 35, FlowDirection = FlowDirection.RightToLeft };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                buttons.Controls.Add(cancel);
                buttons.Controls.Add(ok);
                form.Controls.Add(account);
                form.Controls.Add(label);
                form.Controls.Add(buttons);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog() != DialogResult.OK || account.Text.Trim().Length == 0)
                    return 1;
                chosen.Add(Describe(account.Text.Trim()));
            }
            return 0;
        }

        /// <summary>
        /// A local account has no ADPath; a domain account gets one, and a UPN when given as
        /// user@domain.
        /// </summary>
        static ADObjectInfo Describe(string account)
        {
            ADObjectInfo info = new ADObjectInfo { Name = account, ADPath = string.Empty, UPN = string.Empty };
            if (Array.IndexOf(LocalAccounts, account.ToUpperInvariant()) >= 0)
                return info;
            int at = account.IndexOf('@');
            int slash = account.IndexOf('\\');
            if (at > 0)
            {
                info.Name = account.Substring(0, at);
                info.UPN = account;
                info.ADPath = "LDAP://" + account.Substring(at + 1) + "/CN=" + info.Name;
            }
            else if (slash > 0)
                info.ADPath = "WinNT://" + account.Substring(0, slash) + "/" + account.Substring(slash + 1);
            return info;
        }
    }
}
