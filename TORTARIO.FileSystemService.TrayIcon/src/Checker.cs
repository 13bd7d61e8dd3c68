/*
 * Shows a tray icon that mirrors the state of one Windows service, read through a WMI query, and
 * lets the user start or stop that service from a context menu. A single instance is built when
 * the class is first used; its constructor builds the menu and icon, reads the state once, then
 * polls every 7 seconds with a Windows Forms timer. The start and stop handlers call the service's
 * WMI method, wait, then run the same tick handler so the icon, tooltip and menu update at once.
 */
using System;
using System.Security.Principal;
using System.Windows.Forms;
using System.Management;
using System.Threading;
using System.Reflection;
using System.Drawing;

using TORTARIO.FileSystemService.TrayIcon.Properties;

namespace TORTARIO.FileSystemService.TrayIcon
{
	class Checker : IDisposable
	{
        /// <summary>
        /// Built by the type initializer, so the tray icon appears as soon as any static member
        /// such as GetCheckerObject is first used, and every caller gets this one instance.
        /// </summary>
        private static readonly Checker checker = new Checker(); // load before executed any static methods          

        private bool isDisposed = false;

        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so polling never overlaps the click
        /// handlers that also call timer_Tick.
        /// </summary>
        private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private NotifyIcon notify;
        private ContextMenu contextmenu = new ContextMenu();

        public static Checker GetCheckerObject() { return checker; }

        private Checker()
        {
            MenuItem menuItem;


            // Order matters: timer_Tick switches items by index, 0 for Start and 1 for Stop.
            menuItem = new MenuItem("&Start Service", new EventHandler(this.StartService_Click));
            contextmenu.MenuItems.Add(menuItem);
            
            menuItem = new MenuItem("&Stop Service", new EventHandler(this.StopService_Click));
            contextmenu.MenuItems.Add(menuItem);

            menuItem = new MenuItem("-");
            contextmenu.MenuItems.Add(menuItem);

            menuItem = new MenuItem("&Exit", new EventHandler(Menu_OnExit));
            contextmenu.MenuItems.Add(menuItem);

            notify = new NotifyIcon();
            // Starts with the gray icon, the one timer_Tick uses for Stopped, until the first read
            // replaces it.
            notify.Icon = new Icon(Assembly.GetExecutingAssembly().GetManifestResourceStream(@"TORTARIO.FileSystemService.TrayIcon.GarriLin_gray.ico"));
            notify.Text = @"TORTARIO.FileSystemService is ...";
            notify.ContextMenu = contextmenu;
            notify.Visible = true;

            // Runs before the timer starts so the tray shows the real state at once rather than
            // after the first 7-second interval.
            timer_Tick(null, null); // called directly to read the service state

            this.timer.Tick += new EventHandler(timer_Tick);
            this.timer.Interval = 7000; // 7 seconds
            this.timer.Start();
        }

        private void StartService_Click(Object sender, EventArgs e)
        {
            using (ManagementObjectSearcher results = new ManagementObjectSearcher(Resources.Win32_Service_Statement))
            using (ManagementObjectCollection records = results.Get())
            {
                // The query must match exactly one service; both zero and several matches give the
                // not-installed message.
                if (!((null != records) && (1 == records.Count))) // Must only be one record
                {
                    MessageBox.Show(@"TORTARIO.FileSystemService is not installed. In order to read/write the configuration settings for this service the service must be installed first.", @"Service not installed.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                lock (records.SyncRoot)
                {
                    foreach (ManagementObject record in records)
                    {
                        // Only a stopped service is started; in any other state the click just
                        // refreshes the display below.
                        if (record.GetPropertyValue("State").ToString().Equals("Stopped"))
                            record.InvokeMethod("StartService", null);
                    }
                }
            }

            // Blocks the UI thread for 1.5 seconds so the reread is likely to see the state move
            // on, often to a pending state that the default branch shows in yellow.
            Thread.Sleep(1500); // transit to starting
            timer_Tick(null, null); // read changed state
        }

        private void StopService_Click(Object sender, EventArgs e)
        {
            using (ManagementObjectSearcher results = new ManagementObjectSearcher(Resources.Win32_Service_Statement))
            using (ManagementObjectCollection records = results.Get())
            {
                if (!((null != records) && (1 == records.Count))) // Must only be one record
                {
                    MessageBox.Show(@"TORTARIO.FileSystemService is not installed. In order to read/write the configuration settings for this service the service must be installed first.", @"Service not installed.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                lock (records.SyncRoot)
                {
                    foreach (ManagementObject record in records)
                    {
                        if (record.GetPropertyValue("State").ToString().Equals("Running"))
                            record.InvokeMethod("StopService", null);
                    }
                }
            }

            Thread.Sleep(2500); // transit to stopping
            timer_Tick(null, null); // read changed state
        }

        private void Exit_Click(Object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void timer_Tick(Object sender, EventArgs e)
        {
            using (ManagementObjectSearcher results = new ManagementObjectSearcher(Resources.Win32_Service_Statement))
            using (ManagementObjectCollection records = results.Get())
            {
                // On no match or several matches the tick returns silently and leaves icon, text
                // and menu unchanged.
                if (!((null != records) && (1 == records.Count))) // Must only be one record
                {
                    return;
                }
                lock (records.SyncRoot)
                {
                    foreach (ManagementObject record in records)
                    {
                        string servicestate = record.GetPropertyValue("State").ToString();
                        // The previous icon is kept so it can be disposed once replaced; otherwise
                        // each tick would leave one icon undisposed.
                        Icon shown = notify.Icon;

                        switch (servicestate)
                        {
                            case @"Running":
                                contextmenu.MenuItems[0].Enabled = false;
                                contextmenu.MenuItems[1].Enabled = true;
                                notify.Icon = new Icon(Assembly.GetExecutingAssembly().GetManifestResourceStream(@"TORTARIO.FileSystemService.TrayIcon.GarriLin.ico"));
                                break;
                            case @"Stopped":
                                contextmenu.MenuItems[0].Enabled = true;
                                contextmenu.MenuItems[1].Enabled = false;
                                notify.Icon = new Icon(Assembly.GetExecutingAssembly().GetManifestResourceStream(@"TORTARIO.FileSystemService.TrayIcon.GarriLin_gray.ico"));
                                break;
                            // Any other state, such as "Start Pending" or "Stop Pending", disables
                            // both commands.
                            default:
                                contextmenu.MenuItems[0].Enabled = false;
                                contextmenu.MenuItems[1].Enabled = false;
                                notify.Icon = new Icon(Assembly.GetExecutingAssembly().GetManifestResourceStream(@"TORTARIO.FileSystemService.TrayIcon.GarriLin_yellow.ico"));
                                break;
                        }
                        shown.Dispose();

                        notify.BalloonTipTitle = @"TORTARIO.FileSystemService";
                        // For a running service the tooltip reads "TORTARIO.FileSystemService is
                        // Running"; the balloon text is only set, as this class never shows the
                        // balloon.
                        notify.BalloonTipText = @"Service is " + servicestate;
                        notify.Text = @"TORTARIO.FileSystemService is " + servicestate;
                    }
                }
            }
        }

        ~Checker()
        {
            this.Dispose();
        }

        public void Dispose()
        {
            // The flag makes repeated calls, such as from Menu_OnExit and later the finalizer, do
            // nothing.
            if (!this.isDisposed) // preventing multiple calls
            {
                this.timer.Stop();
                // Disposing the NotifyIcon removes it from the tray.
                this.notify.Dispose();
                this.isDisposed = true;
            }
        }

        private void Menu_OnExit(object sender, EventArgs e)
        {
            // Disposing first removes the tray icon before the message loop ends.
            this.Dispose();
            Application.Exit();
        }
    }
}
