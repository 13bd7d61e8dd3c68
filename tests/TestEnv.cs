using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TORTARIO.Tests
{
    /// <summary>
    /// Paths, the stand-in SDS server and reflection on the programs' private members.
    /// </summary>
    static class TestEnv
    {
        public static readonly string BinDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
        public const string ServiceName = "TORTARIO.FileSystemService";

        /// <summary>Starts the stand-in SDS server on a port and waits until it listens.</summary>
        public static Process StartServer(int port, int delaySeconds)
        {
            Process server = StartMono("SdsServer.exe", port + " " + delaySeconds);
            WaitFor(() => PortOpen(port), 10);
            return server;
        }

        static bool PortOpen(int port)
        {
            try
            {
                using (new System.Net.Sockets.TcpClient("127.0.0.1", port))
                    return true;
            }
            catch (System.Net.Sockets.SocketException)
            {
                return false;
            }
        }

        public static Process StartMono(string exe, string args)
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(BinDir, exe) + "\" " + args);
            start.UseShellExecute = false;
            start.WorkingDirectory = BinDir;
            return Process.Start(start);
        }

        /// <summary>Runs a command to its end and gives its output.</summary>
        public static string Run(string file, string args)
        {
            ProcessStartInfo start = new ProcessStartInfo(file, args);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.WorkingDirectory = BinDir;
            using (Process p = Process.Start(start))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        /// <summary>Registers the service exe of the test folder, as the README does.</summary>
        public static void Register()
        {
            Run("mono", "ServiceManager.exe create " + ServiceName + " binPath= TORTARIO.FileSystemService.exe");
        }

        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "tortario-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static bool WaitFor(Func<bool> condition, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                Thread.Sleep(200);
            }
            return true;
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
        }

        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>Runs a window test on a thread of its own, as a program's UI thread.</summary>
        public static void Ui(Action test)
        {
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                try { test(); }
                catch (Exception ex) { failure = ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null)
                throw new Exception(failure.Message, failure);
        }
    }

    /// <summary>
    /// The stand-in SDS server on the port of the tests' configuration, for all tests.
    /// </summary>
    public class ServerFixture : IDisposable
    {
        readonly Process server = TestEnv.StartServer(8741, 0);

        public void Dispose()
        {
            server.Kill();
        }
    }

    [CollectionDefinition("programs")]
    public class Programs : ICollectionFixture<ServerFixture>
    {
    }

    /// <summary>
    /// Answers the modal dialogs that a program opens: each is recorded with its texts and then
    /// handed to the answer, which fills it in and gives the button pressed.
    /// </summary>
    class Dialogs : IDisposable
    {
        public readonly List<string> Seen = new List<string>();
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        readonly HashSet<Form> handled = new HashSet<Form>();

        public Dialogs(Func<Form, DialogResult> answer)
        {
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    if (!handled.Add(f))
                        continue;
                    Seen.Add(f.Text + ": " + Texts(f));
                    DialogResult result = answer(f);
                    if (result != DialogResult.None)
                        f.DialogResult = result;
                }
            };
            timer.Start();
        }

        public static DialogResult Ok(Form f) { return DialogResult.OK; }

        /// <summary>
        /// Answers a file dialog with the given path and its Open or Save button; other dialogs
        /// with OK.
        /// </summary>
        public static DialogResult File(Form f, string path)
        {
            ComboBox name = All(f).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            if (name == null)
                return DialogResult.OK;
            name.Text = path;
            Button button = All(f).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save");
            f.BeginInvoke(new Action(button.PerformClick));
            return DialogResult.None;
        }

        /// <summary>Types the text into the dialog's first text box or combo box, then OK.</summary>
        public static DialogResult Type(Form f, string text)
        {
            All(f).First(c => c is TextBox || c is ComboBox).Text = text;
            return DialogResult.OK;
        }

        /// <summary>The texts that a dialog shows: its controls' and, for a message box, its message.</summary>
        static string Texts(Form f)
        {
            IEnumerable<string> fields = f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(f));
            return string.Join(" | ", fields.Concat(All(f).Select(c => c.Text)).Where(t => !string.IsNullOrEmpty(t)));
        }

        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in All(c))
                    yield return child;
            }
        }

        public string Last
        {
            get { return Seen.LastOrDefault() ?? ""; }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
