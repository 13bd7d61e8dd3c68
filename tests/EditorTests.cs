/*
 * These tests drive the configuration editor form inside TestEnv.Ui, calling its private handlers
 * by name and reading its private controls and fields through TestEnv. Each test instance imports
 * the client certificate into LocalMachine\My and copies the service exe to a fresh folder. It
 * writes that copy's config with the certificate's serial and points Program.args at the copy, so
 * the editor loads that config. Dialogs are answered by a Dialogs object built from a function of
 * the form shown, and its Seen and Last hold the texts the tests check. Tests that stop the
 * service or delete its registration undo that in finally blocks.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using TORTARIO.FileSystemService;
using Editor = TORTARIO.FileSystemServiceKonfigurationsEditor.FileSystemServiceKonfigurationsEditor;
using EnterPassword = TORTARIO.FileSystemServiceKonfigurationsEditor.EnterPassword;
using Xunit;

namespace TORTARIO.Tests
{
    /// <summary>
    /// Jobs D1-D6 of the configuration editor, through the form as Program creates it, on a copy
    /// of the service exe with its config file given as the editor's argument.
    /// </summary>
    [Collection("programs")]
    public class EditorTests
    {
        readonly string exe;
        readonly X509Certificate2 cert;

        public EditorTests()
        {
            // Import makes the certificates once per run and adds the client certificate with its
            // key to the machine store, so the serial written into the config below names a
            // certificate that is there.
            cert = Certificates.Import();
            string dir = TestEnv.TempDir();
            exe = Path.Combine(dir, "TORTARIO.FileSystemService.exe");
            File.Copy(Path.Combine(TestEnv.BinDir, "TORTARIO.FileSystemService.exe"), exe);
            // Port 8741 turns up in the sign service URL that D1 expects, and 360 shows as the
            // first profile's fourth grid cell.
            ServiceTests.WriteConfig(Path.Combine(dir, "in"), Path.Combine(dir, "out"), 8741, 360, "Sunday", "02:00", "03:00", dir);
            // The serial replaces an empty CertificateSerial attribute. If the written file has no
            // such attribute, Replace changes nothing and the config keeps whatever serial it had.
            string config = File.ReadAllText(exe + ".config").Replace("CertificateSerial=\"\"", "CertificateSerial=\"" + cert.SerialNumber + "\"");
            File.WriteAllText(exe + ".config", config);
            // Main never runs in the tests, so the public static args field is set by reflection.
            // Its second entry is the copied exe, so the editor opens that config rather than one
            // next to the test binaries.
            typeof(Editor).Assembly.GetType("TORTARIO.FileSystemServiceKonfigurationsEditor.Program")
                .GetField("args").SetValue(null, new[] { "TORTARIO.FileSystemServiceKonfigurationsEditor.exe", exe });
            // This is the same call that D1's finally block uses to undo its ServiceManager
            // delete.
            TestEnv.Register();
        }

        /// <summary>
        /// Dialogs is created before the editor, so answers are in place while the editor's
        /// constructor loads the config. The nested usings dispose the form first, then the
        /// Dialogs.
        /// </summary>
        static void WithEditor(Func<Form, DialogResult> answer, Action<Editor, Dialogs> test)
        {
            TestEnv.Ui(() =>
            {
                using (Dialogs dialogs = new Dialogs(answer))
                using (Editor form = new Editor())
                {
                    // Show raises the form's Load event, and DoEvents handles the pending
                    // messages, so test sees the form as it stands once opened.
                    form.Show();
                    Application.DoEvents();
                    test(form, dialogs);
                }
            });
        }

        /// <summary>
        /// This gets a control or field of the form by name, which also reaches private members
        /// such as _section, _conf and _ServiceUser.
        /// </summary>
        static T C<T>(Form form, string name) { return TestEnv.Get<T>(form, name); }

        static DataGridView Grid(Form form) { return C<DataGridView>(form, "dataGridView1"); }

        /// <summary>
        /// OpenExeConfiguration reads the file from disk each time, so the assertions see what was
        /// saved, not the editor's in-memory objects.
        /// </summary>
        static Config Read(string exe)
        {
            return (Config)ConfigurationManager.OpenExeConfiguration(exe).GetSection("TORTARIO.FileSystemService");
        }

        [Fact]
        public void D1_StartLoadsTheConfigOfTheGivenExe()
        {
            WithEditor(Dialogs.Ok, (form, dialogs) =>
            {
                // Loading the config of a registered service brings up no dialog at all.
                Assert.Empty(dialogs.Seen);
                Assert.Equal("http://127.0.0.1:8741/TORTARIO.WebServices.Service/Service.asmx", C<TextBox>(form, "txtSignServiceURL").Text);
                Assert.Equal(@"NT AUTHORITY\SYSTEM", C<MaskedTextBox>(form, "txtUserName").Text);
                Assert.Contains("SerialNumber: " + cert.SerialNumber, C<MaskedTextBox>(form, "txtCertificate").Text);
                Assert.Equal("Sunday", C<ComboBox>(form, "On").Text);
                Assert.False(C<CheckBox>(form, "checkBox2").Checked);
                DataGridViewRow row = Grid(form).Rows[0];
                // Cells 0 to 3 hold id, type, polling interval and timeout, all as strings.
                Assert.Equal(new object[] { "0", "DirMonitor", "1", "360" }, row.Cells.Cast<DataGridViewCell>().Take(4).Select(c => c.Value));
                // The one profile plus the grid's new-row placeholder makes two rows.
                Assert.Equal(2, Grid(form).Rows.Count);
            });

            // With the registration deleted, opening the editor shows the not-installed message.
            // The finally block registers the service again even if that assertion fails.
            TestEnv.Run("mono", "ServiceManager.exe delete " + TestEnv.ServiceName);
            try
            {
                WithEditor(Dialogs.Ok, (form, dialogs) => Assert.Contains("TORTARIO.FileSystemService is not installed.", dialogs.Last));
            }
            finally
            {
                TestEnv.Register();
            }
        }

        [Fact]
        public void D2_NewRowGetsTheNextIdAndDefaultsAndTheButtonsPickFolders()
        {
            string picked = TestEnv.TempDir();
            WithEditor(Dialogs.Ok, (form, dialogs) =>
            {
                DataGridView grid = Grid(form);
                // Row 1 is the empty new row. Starting an edit in it fills the defaults: id 1
                // (next after the existing 0), DirMonitor, polling 5, timeout 360, c:\in and
                // c:\out with "..." buttons, and mask *.*. The grid then shows a fresh new row at
                // index 2.
                grid.CurrentCell = grid.Rows[1].Cells[2];
                TestEnv.Call(form, "dataGridView1_CellBeginEdit", grid, new DataGridViewCellCancelEventArgs(2, 1));
                Assert.Equal(new object[] { "1", "DirMonitor", "5", "360", "c:\\in", "...", "c:\\out", "...", "*.*" }, grid.Rows[1].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
                Assert.True(grid.Rows[2].IsNewRow);

                // SelectedPath is preset so that a click on the button in column 7 writes the
                // picked folder into column 6, the output directory cell of row 1.
                C<FolderBrowserDialog>(form, "folderBrowserDialog1").SelectedPath = picked;
                TestEnv.Call(form, "dataGridView1_CellContentClick", grid, new DataGridViewCellEventArgs(7, 1));
                Assert.Equal(picked, grid.Rows[1].Cells[6].Value);
            });
        }

        [Fact]
        public void D3_AccountPickerSetsTheServiceUser()
        {
            string account = @"NT AUTHORITY\NETWORK SERVICE";
            // The answer types "secret" into the password dialog and the current value of account
            // into any other dialog. Because account is captured, not copied, the change further
            // down takes effect for the second call.
            WithEditor(f => f is EnterPassword ? Dialogs.Type(f, "secret") : Dialogs.Type(f, account), (form, dialogs) =>
            {
                TestEnv.Call(form, "btnBrowseUsers_Click", null, EventArgs.Empty);
                Assert.Equal(@"NT AUTHORITY\NETWORK SERVICE", C<MaskedTextBox>(form, "txtUserName").Text);
                // A well-known local account is marked IsSystem and asks for no password, so only
                // the picker's dialog was seen.
                Assert.True(C<ServiceUser>(form, "_ServiceUser").IsSystem);
                Assert.Single(dialogs.Seen);

                // A domain account makes the editor ask for a password and keep it with the user,
                // with IsSystem false.
                account = @"EXAMPLE\jdoe";
                TestEnv.Call(form, "btnBrowseUsers_Click", null, EventArgs.Empty);
                Assert.Contains("Enter the service user's password", dialogs.Last);
                ServiceUser user = C<ServiceUser>(form, "_ServiceUser");
                Assert.Equal(@"EXAMPLE\jdoe", user.UserName);
                Assert.False(user.IsSystem);
                Assert.Equal("secret", user.Password);
            });
        }

        [Fact]
        public void D4_CertificateIsBrowsedOrImported()
        {
            // A wrong password is told in a message, and the editor goes on.
            WithEditor(f => f is EnterPassword ? Dialogs.Type(f, "wrong") : Dialogs.File(f, Certificates.Pfx), (form, dialogs) =>
            {
                TestEnv.Call(form, "btnImportCert_Click", null, EventArgs.Empty);
                Assert.Contains("Error importing certificate.", dialogs.Last);
            });

            // This second run answers the password dialog with the right PFX password and the file
            // dialog with client.pfx.
            WithEditor(f => f is EnterPassword ? Dialogs.Type(f, Certificates.Password) : Dialogs.File(f, Certificates.Pfx), (form, dialogs) =>
            {
                MaskedTextBox shown = C<MaskedTextBox>(form, "txtCertificate");
                // The text box is cleared before each action, so each assertion sees only what
                // that action wrote.
                shown.Text = "";
                TestEnv.Call(form, "btnBrowseCertificates_Click", null, EventArgs.Empty);
                Assert.Contains("Certificate Select", dialogs.Last);
                Assert.Contains("TORTARIO Client", shown.Text);

                shown.Text = "";
                // The import asks for the PFX password, then shows the certificate and keeps it in
                // ServiceCert, the same serial as the one the constructor imported.
                TestEnv.Call(form, "btnImportCert_Click", null, EventArgs.Empty);
                Assert.Contains("Enter the password to access this PFX/P12 file.", dialogs.Last);
                Assert.Contains("SerialNumber: " + cert.SerialNumber, shown.Text);
                Assert.Equal(cert.SerialNumber, C<X509Certificate2>(form, "ServiceCert").SerialNumber);
            });
        }

        [Fact]
        public void D5_ApplyRestartsTheServiceAndStopsAtTheDirectoryCheck()
        {
            // The stand-in CA is taken as trusted root, as an earlier Apply leaves it.
            X509Store root = new X509Store(StoreName.Root, StoreLocation.LocalMachine);
            root.Open(OpenFlags.ReadWrite);
            root.Add(new X509Certificate2(Path.Combine(TestEnv.BinDir, "root.cer")));
            root.Close();
            ServiceTests.WriteConfig(TestEnv.TempDir(), TestEnv.TempDir(), 8741, 360, "Sunday", "00:00", "00:01");
            // This is a snapshot of the exe's config, compared after the failed Apply to show that
            // nothing was written.
            string before = File.ReadAllText(exe + ".config");
            bool accept = false;
            System.Management.ManagementObject service = new System.Management.ManagementObjectSearcher("SELECT * FROM Win32_Service WHERE Name='TORTARIO.FileSystemService'").Get().Cast<System.Management.ManagementObject>().Single();
            service.InvokeMethod("StartService", null);
            try
            {
                // Every dialog gets OK except the "Accept changes" question, which gets Cancel
                // until accept is set. The lambda reads accept on each call, so setting it below
                // changes later answers.
                WithEditor(f => accept || !f.Text.Equals("Accept changes") ? DialogResult.OK : DialogResult.Cancel, (form, dialogs) =>
                {
                    Assert.Equal("Running", service.GetPropertyValue("State"));

                    // The service stopped for the question runs again when the user cancels, and
                    // when a check fails.
                    Assert.False((bool)TestEnv.Call(form, "ApplyChanges"));
                    Assert.Contains("(the service will be restarted)?", dialogs.Last);
                    Assert.Equal("Running", service.GetPropertyValue("State"));

                    accept = true;
                    // Seen is cleared so that index 0 is this run's first dialog, the restart
                    // question.
                    dialogs.Seen.Clear();
                    Assert.False((bool)TestEnv.Call(form, "ApplyChanges"));
                    Assert.Equal("Running", service.GetPropertyValue("State"));
                    Assert.Contains("(the service will be restarted)?", dialogs.Seen[0]);
                    // Once the change is accepted, Apply reaches the directory check: an offer to
                    // create a directory, a message carrying "Exception was:", then the validation
                    // failure. The config file stays byte for byte as before.
                    Assert.Contains(dialogs.Seen, s => s.Contains("Create directory"));
                    Assert.Contains(dialogs.Seen, s => s.Contains("Exception was:"));
                    Assert.Contains("Profile Validation failed!", dialogs.Last);
                    Assert.Equal(before, File.ReadAllText(exe + ".config"));

                    // With neither the text box nor ServiceCert holding a certificate,
                    // ApplyChanges stops at the certificate check.
                    C<MaskedTextBox>(form, "txtCertificate").Text = "";
                    TestEnv.Set(form, "ServiceCert", null);
                    Assert.False((bool)TestEnv.Call(form, "ApplyChanges"));
                    Assert.Contains("You have not selected a client certificate!", dialogs.Last);
                });
            }
            finally
            {
                service.InvokeMethod("StopService", null);
            }
        }

        [Fact]
        public void D5_ProfilesAndSettingsAreWrittenAndReadBack()
        {
            WithEditor(Dialogs.Ok, (form, dialogs) =>
            {
                DataGridView grid = Grid(form);
                // The new row reaches the profiles through ApplyProfiles. The other settings are
                // set straight on the Config section, and _conf.Save writes all of them to the
                // exe's config.
                grid.Rows.Add(new object[] { "7", "DirMonitor", "30", "600", "/data/in2", "...", "/data/out2", "...", "*.xml" });
                form.ApplyProfiles();
                Config c = C<Config>(form, "_section");
                c.Certificate = cert;
                c.ServiceWindow = new ServiceWindow { On = "Monday", From = "01:00", To = "02:30" };
                c.Proxy = new TORTARIO.FileSystemService.WebProxy { Address = "proxy.example", Port = 3128, User = "u", Password = "p" };
                // This is a system account that carries a password, and the file check below shows
                // the password is not saved.
                c.User = new ServiceUser { UserName = @"NT AUTHORITY\NETWORK SERVICE", IsSystem = true, Password = "never written" };
                C<Configuration>(form, "_conf").Save();
            });

            Config read = Read(exe);
            Profile[] profiles = read.Profiles.Cast<Profile>().ToArray();
            Assert.Equal(new[] { "0", "7" }, profiles.Select(p => p.Id));
            // Grid strings come back typed: the type as the enum, and polling interval and timeout
            // as ints.
            Assert.Equal(new object[] { Profile.ProfileType.DirMonitor, 30, 600, "/data/in2", "/data/out2", "*.xml" },
                new object[] { profiles[1].Type, profiles[1].PollingInterval, profiles[1].TimeOut, profiles[1].InputDir, profiles[1].OutputDir, profiles[1].Mask });
            Assert.Equal(cert.SerialNumber, read.Certificate.SerialNumber);
            Assert.Equal("Monday 01:00 02:30", read.ServiceWindow.On + " " + read.ServiceWindow.From + " " + read.ServiceWindow.To);
            Assert.Equal("proxy.example:3128 u", read.Proxy.Address + ":" + read.Proxy.Port + " " + read.Proxy.User);
            Assert.Equal(@"NT AUTHORITY\NETWORK SERVICE", read.User.UserName);
            Assert.DoesNotContain("never written", File.ReadAllText(exe + ".config"));
        }

        [Fact]
        public void D6_ReloadRereadsAndCancelLeavesTheFile()
        {
            WithEditor(Dialogs.Ok, (form, dialogs) =>
            {
                // The file is changed on disk behind the open editor: another service URL, and a
                // proxy with address, port and user in place of the Port-only element.
                File.WriteAllText(exe + ".config", File.ReadAllText(exe + ".config").Replace("Service/Service.asmx", "Service/Other.asmx")
                    .Replace("<Proxy Port=\"8080\" />", "<Proxy Address=\"proxy.example\" Port=\"3128\" User=\"u\" Password=\"p\" />"));
                // Reload must reread the file, as shown by the new URL, the checked proxy box and
                // the filled proxy fields. The grid still holds one profile plus the new row.
                TestEnv.Call(form, "btnReload_Click", null, EventArgs.Empty);
                Assert.EndsWith("Other.asmx", C<TextBox>(form, "txtSignServiceURL").Text);
                // The proxy that the file now names is shown, with its port and user.
                Assert.True(C<CheckBox>(form, "checkBox2").Checked);
                Assert.Equal("proxy.example:3128 u", C<TextBox>(form, "txtProxy").Text + ":" + C<MaskedTextBox>(form, "txtPort").Text + " " + C<TextBox>(form, "txtProxyUser").Text);
                Assert.Equal(2, Grid(form).Rows.Count);

                // Cancelling after editing the URL leaves the file exactly as it was.
                string before = File.ReadAllText(exe + ".config");
                C<TextBox>(form, "txtSignServiceURL").Text = "http://changed";
                TestEnv.Call(form, "btnCancel_Click", null, EventArgs.Empty);
                Assert.Equal(before, File.ReadAllText(exe + ".config"));
            });
        }

        [Fact]
        public void ValidationRulesRefuseBadCells()
        {
            WithEditor(Dialogs.Ok, (form, dialogs) =>
            {
                // Id 1 is free in row 1 and accepted. 0 is row 0's id and "x" is no number, so
                // both are refused with the unsigned-and-unique message.
                Assert.True(form.ValidateProfileID(1, "1"));
                Assert.False(form.ValidateProfileID(1, "0"));
                Assert.False(form.ValidateProfileID(1, "x"));
                Assert.Contains("must be of type unsigned integer and unique", dialogs.Last);

                Assert.True(form.ValidateProfileType("DirMonitor"));
                // The type name is matched case-sensitively, so "dirmonitor" fails.
                Assert.False(form.ValidateProfileType("dirmonitor"));
                Assert.Contains("Valid values are {DirMonitor}", dialogs.Last);

                Assert.True(form.ValidatePollingInterval("1"));
                // A polling interval of 1 passes and 0 fails.
                Assert.False(form.ValidatePollingInterval("0"));

                // The timeout bounds are inclusive: 5 and 100000 pass, while 4 and 100001 fail.
                Assert.True(form.ValidateTimoutValue("5"));
                Assert.True(form.ValidateTimoutValue("100000"));
                Assert.False(form.ValidateTimoutValue("4"));
                Assert.False(form.ValidateTimoutValue("100001"));

                // Row 0's output is set to c:\IN\, so checking c:\in as its input (column 4) is
                // refused as the same folder. The comparison ignores case and a trailing
                // backslash.
                Grid(form).Rows[0].Cells[6].Value = "c:\\IN\\";
                Assert.False(form.ValidateDir(0, 4, "c:\\in"));
                Assert.Contains("The InputDir and OutputDir cannot be the same.", dialogs.Last);
            });
        }
    }
}
