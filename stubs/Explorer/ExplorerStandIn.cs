// Stand-in for Windows Explorer (View Source Code), started through the script Explorer.exe: a
// plain window that lists the folder it is given. Mono hands on the arguments parsed as a shell would, so a path's backslashes are lost
// ("bin\Source" arrives as "binSource"); such a path is found again along its folders' names.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ExplorerStandIn
{
    static class Explorer
    {
        [STAThread]
        static void Main(string[] args)
        {
            string path = args.Length > 0 ? Find(string.Join(" ", args)) : Environment.CurrentDirectory;
            Form form = new Form { Text = path, Width = 500, Height = 400 };
            ListBox list = new ListBox { Dock = DockStyle.Fill };
            if (Directory.Exists(path))
                list.Items.AddRange(Directory.GetFileSystemEntries(path).Select(Path.GetFileName).ToArray());
            else
                list.Items.Add("The folder does not exist: " + path);
            form.Controls.Add(list);
            Application.Run(form);
        }

        /// <summary>
        /// The folder the text names, with the separators that were lost put back.
        /// </summary>
        static string Find(string text)
        {
            string path = text.Replace('\\', '/');
            if (Directory.Exists(path))
                return path;
            string dir = Path.GetDirectoryName(path);
            while (dir != null && !Directory.Exists(dir))
                dir = Path.GetDirectoryName(dir);
            if (dir == null)
                return path;
            string rest = path.Substring(dir.Length).TrimStart('/');
            while (rest.Length > 0)
            {
                string next = Directory.GetDirectories(dir).Select(Path.GetFileName)
                    .Where(name => rest.StartsWith(name)).OrderByDescending(name => name.Length).FirstOrDefault();
                if (next == null)
                    return path;
                dir = Path.Combine(dir, next);
                rest = rest.Substring(next.Length);
            }
            return dir;
        }
    }
}
