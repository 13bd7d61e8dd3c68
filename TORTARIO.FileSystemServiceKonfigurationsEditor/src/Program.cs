using System;
using System.Windows.Forms;

namespace TORTARIO.FileSystemServiceKonfigurationsEditor
{
    static class Program
    {
        /// <summary>
        /// The command line, the program's path first; a second entry is the exe whose
        /// configuration is edited instead of TORTARIO.FileSystemService.exe.
        /// </summary>
        public static string[] args;

        [STAThread]
        static void Main()
        {
            args = Environment.GetCommandLineArgs();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FileSystemServiceKonfigurationsEditor());
        }
    }
}
