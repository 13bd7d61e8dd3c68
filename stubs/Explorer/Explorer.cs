// Stand-in for Windows Explorer (View Source Code): a plain window that lists the folder it is
// given.
using System;
using System.IO;
using System.Windows.Forms;

namespace ExplorerStandIn
{
    static class Explorer
    {
        [STAThread]
        static void Main(string[] args)
        {
            string path = args.Length > 0 ? string.Join(" ", args) : Environment.CurrentDirectory;
            Form form = new Form { Text = path, Width = 500, Height = 400 };
            ListBox list = new ListBox { Dock = DockStyle.Fill };
            if (Directory.Exists(path))
            {
                foreach (string entry in Directory.GetFileSystemEntries(path))
                    list.Items.Add(Path.GetFileName(entry));
            }
            else
                list.Items.Add("The folder does not exist: " + path);
            form.Controls.Add(list);
            Application.Run(form);
        }
    }
}
