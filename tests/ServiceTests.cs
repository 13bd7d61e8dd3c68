/*
 * Runs the file system service as its own Mono process, using a config file written for each test.
 * It drops files into the service's input folder, then waits for the log and the output folder to
 * show the outcome. Each test instance gets its own input and output folders, while the log beside
 * the exe is shared and deleted before each start. Dispose kills any process still running. B4,
 * the window test and the statistics test instead build Service or Statistics inside the test
 * process and call their members directly.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Win32;
using TORTARIO.FileSystemService;
using Xunit;

namespace TORTARIO.Tests
{
    /// <summary>
    /// Jobs B1-B5 of the FileSystemService, run as Program runs it, against the stand-in server;
    /// then the rules they rest on.
    /// </summary>
    [Collection("programs")]
    public class ServiceTests : IDisposable
    {
        /// <summary>
        /// Fresh for each test, since xUnit creates a new instance per test.
        /// </summary>
        readonly string input = TestEnv.TempDir();
        readonly string output = TestEnv.TempDir();
        readonly string log = Path.Combine(TestEnv.BinDir, "TORTARIO.FileSystemService.log");
        Process service;

        /// <summary>
        /// Writes the service's config file beside its exe in the test folder, in the form that
        /// the shipped one has.
        /// </summary>
        internal static void WriteConfig(string input, string output, int port, int timeOut, string on, string from, string to, string exeDir = null)
        {
            // {0} is the URL prefix shared by the service and archive URLs, {1} and {2} are the
            // folders, and {3} is the profile time-out. {4} to {6} set the service window's day,
            // start and end. Only *.txt files match the profile mask, and log4net writes INFO
            // lines to the log file the tests read.
            string url = "http://127.0.0.1:" + port + "/TORTARIO.WebServices.";
            File.WriteAllText(Path.Combine(exeDir ?? TestEnv.BinDir, "TORTARIO.FileSystemService.exe.config"), string.Format(@"<?xml version=""1.0"" encoding=""utf-8""?>
<configuration>
  <configSections>
    <section name=""TORTARIO.FileSystemService"" type=""TORTARIO.FileSystemService.Config, TORTARIO.FileSystemService"" />
    <section name=""log4net"" type=""log4net.Config.Log4NetConfigurationSectionHandler, log4net"" />
  </configSections>
  <TORTARIO.FileSystemService ServiceURL=""{0}Service/Service.asmx"" ArchiveURL=""{0}Archive/Archive.asmx"" CertificateIssuer=""CN=SDS Stand-in CA"" CertificateSerial="""">
    <User UserName=""NT AUTHORITY\SYSTEM"" IsSystem=""true"" />
    <ServiceWindow On=""{4}"" From=""{5}"" To=""{6}"" />
    <Proxy Port=""8080"" />
    <Profiles>
      <Profile Id=""0"" Type=""DirMonitor"" PollingInterval=""1"" TimeOut=""{3}"" InputDir=""{1}"" OutputDir=""{2}"" Mask=""*.txt"" />
    </Profiles>
  </TORTARIO.FileSystemService>
  <log4net>
    <appender name=""File"" type=""log4net.Appender.FileAppender"">
      <file value=""TORTARIO.FileSystemService.log"" />
      <layout type=""log4net.Layout.PatternLayout""><conversionPattern value=""%date %-5level %message%newline"" /></layout>
    </appender>
    <root><level value=""INFO"" /><appender-ref ref=""File"" /></root>
  </log4net>
</configuration>", url, input, output, timeOut, on, from, to));
        }

        void Start(int port, int timeOut, string on, string from, string to)
        {
            WriteConfig(input, output, port, timeOut, on, from, to);
            // The old log is removed so that "Service started." can only match this run.
            File.Delete(log);
            service = TestEnv.StartMono("TORTARIO.FileSystemService.exe", "");
            // On a time-out the whole log becomes the failure message.
            Assert.True(TestEnv.WaitFor(() => Log.Contains("Service started."), 20), Log);
        }

        string Log
        {
            get
            {
                // A missing log reads as empty, so WaitFor can poll before the service creates the
                // file.
                if (!File.Exists(log))
                    return "";
                // FileShare.ReadWrite lets the test read the log while the service still holds it
                // open for writing.
                using (StreamReader reader = new StreamReader(new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                    return reader.ReadToEnd();
            }
        }

        void Drop(string name, string text)
        {
            File.WriteAllText(Path.Combine(input, name), text);
        }

        public void Dispose()
        {
            // Tests that never start a process leave service null, and a process that has already
            // exited is left alone.
            if (service != null && !service.HasExited)
                service.Kill();
        }

        [Fact]
        public void B1_B2_FilesAreSentAndTheirResultsWritten()
        {
            // The window is Sunday from 00:00 to 00:01, closed for nearly the whole week, so
            // sending goes ahead.
            Start(8741, 360, "Sunday", "00:00", "00:01");
            Drop("a.txt", "invoice a");
            Drop("b.txt", "invoice b");
            Drop("c.pdf", "not matched by the mask");

            // Six files means three per matched input: the file itself, its .sig and its
            // .verification.txt. The unmatched c.pdf stays in the input folder.
            Assert.True(TestEnv.WaitFor(() => Directory.GetFiles(output).Length == 6, 30), Log);
            Assert.Equal(new[] { "c.pdf" }, Directory.GetFiles(input).Select(Path.GetFileName));
            Assert.Equal("invoice a", File.ReadAllText(Path.Combine(output, "a.txt")));
            Assert.Equal(256, File.ReadAllBytes(Path.Combine(output, "b.txt.sig")).Length);
            Assert.Contains("b.txt", File.ReadAllText(Path.Combine(output, "b.txt.verification.txt")));
        }

        [Fact]
        public void B2_JobWithoutResultFailsAfterTimeOut()
        {
            // This server keeps every document unprocessed for an hour.
            Process slow = TestEnv.StartServer(8742, 3600);
            try
            {
                // A five-second time-out is far shorter than the server's delay, so the job has to
                // fail.
                Start(8742, 5, "Sunday", "00:00", "00:01");
                Drop("late.txt", "invoice");
                Assert.True(TestEnv.WaitFor(() => Log.Contains("failed, no result after 5 s"), 40), Log);
                Assert.Contains("no documents found", Log);
                // The failed file is expected to have left the input folder, with nothing written
                // to output.
                Assert.Empty(Directory.GetFiles(input));
                Assert.Empty(Directory.GetFiles(output));
            }
            finally
            {
                slow.Kill();
            }
        }

        [Fact]
        public void B3_NothingIsSentDuringTheServiceWindow()
        {
            // The window covers today's weekday from 00:00 to 23:59, so it is open at nearly any
            // time the test runs.
            Start(8741, 360, DateTime.Now.DayOfWeek.ToString(), "00:00", "23:59");
            Drop("a.txt", "invoice");
            // Gives the service time for several polling rounds before the checks run.
            Thread.Sleep(5000);
            Assert.True(File.Exists(Path.Combine(input, "a.txt")));
            Assert.Empty(Directory.GetFiles(output));
            Assert.DoesNotContain("sent", Log);
        }

        [Fact]
        public void B4_StopEndsTheTimers()
        {
            WriteConfig(input, output, 8741, 360, "Sunday", "00:00", "00:01");
            // Built inside the test process so that IsStarted and the static Timers list can be
            // read directly.
            using (Service s = new Service())
            {
                s.StartService();
                Assert.True(s.IsStarted);
                Assert.NotEmpty(Service.Timers);
                TestEnv.Call(s, "OnStop");
                Assert.False(s.IsStarted);
                // OnStop is expected to clear the shared Timers list, not only to stop the timers.
                Assert.Empty(Service.Timers);
            }
        }

        [Fact]
        public void B5_InstallRegistersTheServiceWithItsDescription()
        {
            TestEnv.Register();
            string result = TestEnv.Run("mono", "/usr/lib/mono/4.5/installutil.exe TORTARIO.FileSystemService.exe");
            Assert.Contains("OnCommitted", result);
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"System\CurrentControlSet\Services\" + TestEnv.ServiceName))
            {
                Assert.Equal(Path.Combine(TestEnv.BinDir, "TORTARIO.FileSystemService.exe"), key.GetValue("ImagePath"));
                Assert.Equal("Sends files for processing to SDS and retrieves the results.", key.GetValue("Description"));
            }
        }

        [Fact]
        public void ServiceWindowIsOpenFromFromUpToTo()
        {
            WriteConfig(input, output, 8741, 360, "Monday", "08:00", "09:30");
            using (Service s = new Service())
            {
                s.StartService();
                // Stopped at once, so no timer runs while InServiceWindow is called.
                TestEnv.Call(s, "OnStop");
                // This fixed day is a Monday, matching On, so only the time of day decides the
                // result.
                DateTime monday = new DateTime(2026, 12, 14);
                Func<int, int, bool> open = (h, m) => (bool)TestEnv.Call(s, "InServiceWindow", monday.AddHours(h).AddMinutes(m));
                // From is inclusive and To exclusive, so 08:00 and 09:29 are open while 07:59 and
                // 09:30 are closed. The next day at 08:00 is closed because the weekday differs.
                Assert.False(open(7, 59));
                Assert.True(open(8, 0));
                Assert.True(open(9, 29));
                Assert.False(open(9, 30));
                Assert.False((bool)TestEnv.Call(s, "InServiceWindow", monday.AddDays(1).AddHours(8)));
            }
        }

        [Fact]
        public void StatisticsAverageIsCappedAndRetryIsNeverBelowFiveSeconds()
        {
            Statistics statistics = new Statistics();
            // With no samples, both values are 5000 ms.
            Assert.Equal(5000, statistics.GetAverageDuration());
            Assert.Equal(5000, statistics.GetRetryInterval());

            statistics.Insert(TimeSpan.FromMilliseconds(1000));
            statistics.Insert(TimeSpan.FromMilliseconds(3000));
            // (1000 + 3000) / 2 = 2000, while the retry interval stays at 5000 because it never
            // goes below that.
            Assert.Equal(2000, statistics.GetAverageDuration());
            Assert.Equal(5000, statistics.GetRetryInterval());

            statistics.Insert(TimeSpan.FromSeconds(60));
            // The plain mean would be (1000 + 3000 + 60000) / 3 ≈ 21333, yet 5000 is expected, so
            // the average is capped at 5000.
            Assert.Equal(5000, statistics.GetAverageDuration());

            // Each sample's expiry timer is kept with the service's timers.
            Assert.True(Service.Timers.Count >= 3);
        }
    }
}
