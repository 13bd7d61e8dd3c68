using System;
using System.Windows.Forms;

namespace TORTARIO.FileSystemService.TrayIcon
{
	static class Program
	{
		/// <summary>
		/// Creates the tray icon and runs the message loop until Exit.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			using (Checker.GetCheckerObject())
			{
				Application.Run();
			}
		}
	}
}
