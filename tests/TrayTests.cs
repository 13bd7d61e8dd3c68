/*
 * Drives the tray icon's Checker by reflection on a single-threaded apartment thread, calling its
 * private handlers directly instead of waiting for timer ticks or menu clicks. Each test first
 * registers the service with ServiceManager.exe. The first test reads the icon text and the first
 * two menu items after a tick, a start and a stop, and finds the service process through the pid
 * file in the temp folder. It then removes the registration to check the not-installed dialog.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TORTARIO.Tests
{
    /// <summary>
    /// Jobs C1-C3 of the tray icon, through Checker as Program creates it, with the real service
    /// exe registered with the service manager stand-in.
    /// </summary>
    [Collection("programs")]
    public class TrayTests
    {
        static readonly Type CheckerType = Type.GetType("TORTARIO.FileSystemService.TrayIcon.Checker, TORTARIO.FileSystemService.TrayIcon");

        static object Checker()
        {
            // The public static GetCheckerObject is invoked with a null target and no arguments.
            return CheckerType.GetMethod("GetCheckerObject").Invoke(null, null);
        }

        static string State(object checker)
        {
            return TestEnv.Get<NotifyIcon>(checker, "notify").Text;
        }

        static MenuItem Item(object checker, int index)
        {
            // The assertions treat item 0 as Start and item 1 as Stop.
            return TestEnv.Get<ContextMenu>(checker, "contextmenu").MenuItems[index];
        }

        static string PidFile
        {
            get { return Path.Combine(Path.GetTempPath(), TestEnv.ServiceName + ".service.pid"); }
        }

        [Fact]
        public void C1_C2_IconShowsTheStateThatTheMenuChanges()
        {
            // Port 8741 matches the server that ServerFixture starts for the collection.
            ServiceTests.WriteConfig(TestEnv.TempDir(), TestEnv.TempDir(), 8741, 360, "Sunday", "00:00", "00:01");
            TestEnv.Register();
            TestEnv.Ui(() =>
            {
                using (Dialogs dialogs = new Dialogs(Dialogs.Ok))
                {
                    object checker = Checker();
                    // Handlers get a null sender; one tick must set the text, the menu states and
                    // a 7000 ms interval.
                    TestEnv.Call(checker, "timer_Tick", null, EventArgs.Empty);
                    Assert.Equal("TORTARIO.FileSystemService is Stopped", State(checker));
                    Assert.True(Item(checker, 0).Enabled);
                    Assert.False(Item(checker, 1).Enabled);
                    Assert.Equal(7000, TestEnv.Get<Timer>(checker, "timer").Interval);

                    TestEnv.Call(checker, "StartService_Click", null, EventArgs.Empty);
                    Assert.Equal("TORTARIO.FileSystemService is Running", State(checker));
                    Assert.False(Item(checker, 0).Enabled);
                    Assert.True(Item(checker, 1).Enabled);
                    // GetProcessById throws if no process has that id, so a stale pid file fails
                    // the test here.
                    Process service = Process.GetProcessById(int.Parse(File.ReadAllText(PidFile)));
                    Assert.False(service.HasExited);

                    TestEnv.Call(checker, "StopService_Click", null, EventArgs.Empty);
                    Assert.Equal("TORTARIO.FileSystemService is Stopped", State(checker));
                    Assert.True(service.WaitForExit(5000));

                    // The finally block re-registers the service, so later tests still find it
                    // installed even if an assertion here fails.
                    TestEnv.Run("mono", "ServiceManager.exe delete " + TestEnv.ServiceName);
                    try
                    {
                        TestEnv.Call(checker, "StartService_Click", null, EventArgs.Empty);
                        // The last dialog entry holds its caption and texts joined by " | ", so
                        // both messages are matched in it.
                        Assert.Contains("Service not installed.", dialogs.Last);
                        Assert.Contains("TORTARIO.FileSystemService is not installed.", dialogs.Last);
                        Assert.False(File.Exists(PidFile));
                    }
                    finally
                    {
                        TestEnv.Register();
                    }
                }
            });
        }

        [Fact]
        public void C3_ExitStopsTheTimer()
        {
            TestEnv.Register();
            TestEnv.Ui(() =>
            {
                // An instance of its own, so that the shared one stays for the other test.
                object checker = Activator.CreateInstance(CheckerType, true);
                // Passing true to CreateInstance allows a nonpublic constructor; exit must leave
                // the instance disposed and its timer off.
                TestEnv.Call(checker, "Menu_OnExit", null, EventArgs.Empty);
                Assert.True(TestEnv.Get<bool>(checker, "isDisposed"));
                Assert.False(TestEnv.Get<Timer>(checker, "timer").Enabled);
            });
        }
    }
}
