/*
 * Drives the sample's MainForm inside the test process, calling its event handlers by name and
 * reading its controls, against the local web services on port 8741. Before each test the
 * constructor prepares certificates and points the sample's settings at those services. WithForm
 * then builds a fresh form on the UI thread, together with a Dialogs object that answers every
 * dialog through the given function, and disposes both afterwards. Send and Receive set a method
 * combo box to an enum name and press the matching button. Each test then reads its results from
 * tbResult, from dialogs.Last or from a saved file.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TORTARIO.Anbindung.Sample;
using TORTARIO.Anbindung.Sample.ArchiveService;
using Xunit;

namespace TORTARIO.Tests
{
    /// <summary>
    /// Jobs A1-A8 of the sample, through MainForm against the stand-in SDS server.
    /// </summary>
    [Collection("programs")]
    public class SampleTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so this runs before every test. The settings
        /// it writes live on the shared Settings.Default and so stay in place for later tests as
        /// well.
        /// </summary>
        public SampleTests()
        {
            Certificates.Make();
            // Under the test host, Mono's settings provider reads the host's own config file, so
            // the web service URLs are set as the sample's config file gives them.
            Settings["TORTARIO_Anbindung_Sample_ArchiveService_Archive"] = "http://127.0.0.1:8741/TORTARIO.WebServices.Archive/Archive.asmx";
            Settings["TORTARIO_Anbindung_Sample_ReceiverService_Receiver"] = Receiver;
        }

        /// <summary>
        /// Kept as a constant so that A6 can put the service URL back after pointing it at another
        /// host.
        /// </summary>
        const string Receiver = "http://127.0.0.1:8741/TORTARIO.WebServices.Service/Service.asmx";

        /// <summary>
        /// The generated Settings class is reached by reflection through its static Default
        /// property. Writing through its indexer changes the setting for the rest of the process.
        /// </summary>
        static readonly System.Configuration.ApplicationSettingsBase Settings = (System.Configuration.ApplicationSettingsBase)typeof(MainForm).Assembly
            .GetType("TORTARIO.Anbindung.Sample.Properties.Settings").GetProperty("Default").GetValue(null);

        /// <summary>
        /// The answer function decides how each dialog that opens gets closed. Show followed by
        /// DoEvents lets the form's start-up work run before the test looks at its lists, which A1
        /// depends on.
        /// </summary>
        static void WithForm(Func<Form, DialogResult> answer, Action<MainForm, Dialogs> test)
        {
            TestEnv.Ui(() =>
            {
                using (MainForm form = new MainForm())
                using (Dialogs dialogs = new Dialogs(answer))
                {
                    // appSettings as the sample's config file gives them, for the same reason.
                    TestEnv.Set(form, "_config", new System.Collections.Specialized.NameValueCollection { { "CertIssuer", "CN=SDS Stand-in CA" } });
                    form.Show();
                    Application.DoEvents();
                    test(form, dialogs);
                }
            });
        }

        /// <summary>
        /// Reads a control of the form by its field name; the type argument must match that
        /// control's type.
        /// </summary>
        static T C<T>(MainForm form, string name) { return TestEnv.Get<T>(form, name); }

        /// <summary>
        /// The handler is called with a null sender. The returned text is whatever the handler left
        /// in tbResult, error text included.
        /// </summary>
        static string Send(MainForm form, ServiceAction action, string file)
        {
            C<ComboBox>(form, "cbSendMethod").Text = action.ToString();
            C<TextBox>(form, "tbSourceFileName").Text = file;
            TestEnv.Call(form, "btProcess_Click", null, EventArgs.Empty);
            return C<TextBox>(form, "tbResult").Text;
        }

        /// <summary>
        /// Unlike Send, this returns nothing. Tests read the outcome from tbResult, from the last
        /// dialog, or from the file the save dialog was answered with.
        /// </summary>
        static void Receive(MainForm form, ArchiveAction action)
        {
            C<ComboBox>(form, "cbReceiveMethod").Text = action.ToString();
            TestEnv.Call(form, "btPerfomReceive_Click", null, EventArgs.Empty);
        }

        /// <summary>
        /// Every input file is named invoice.txt, and the checks on "invoice.txt.missing" and
        /// "Received invoice.txt.sig" rely on that name.
        /// </summary>
        static string InputFile(string text)
        {
            string file = Path.Combine(TestEnv.TempDir(), "invoice.txt");
            File.WriteAllText(file, text);
            return file;
        }

        [Fact]
        public void A1_StartFillsTheLists()
        {
            WithForm(Dialogs.Ok, (form, dialogs) =>
            {
                // The default profile is expected to be the third name of the profile enum. The
                // receive list is expected to hold exactly the ArchiveAction names, in declaration
                // order.
                Assert.Equal(Enum.GetNames(typeof(TORTARIO.Anbindung.Sample.ReceiverService.signatureProfileType))[2], C<ComboBox>(form, "cbProfile").Text);
                Assert.Equal(ServiceAction.SignVerifyCompressArchive.ToString(), C<ComboBox>(form, "cbSendMethod").Text);
                Assert.Equal(Enum.GetNames(typeof(ArchiveAction)), ((string[])C<ComboBox>(form, "cbReceiveMethod").DataSource));
            });
        }

        [Fact]
        public void A2_ImportedCertificateIsListedAndTaken()
        {
            // The answer below captures this variable, so changing it later changes what the
            // password dialog receives on the next import.
            string password = "wrong";
            // Every PasswordForm gets the current password typed in. Any other dialog is answered
            // with the PFX path, which is what the import's file picker needs.
            WithForm(f => f is PasswordForm ? Dialogs.Type(f, password) : Dialogs.File(f, Certificates.Pfx), (form, dialogs) =>
            {
                // A wrong password is told in a message, and the sample goes on.
                TestEnv.Call(form, "btImportCert_Click", null, EventArgs.Empty);
                Assert.Contains("Error importing certificate.", dialogs.Last);
                // After a failed import the certificate name box is expected to stay empty.
                Assert.Equal("", C<TextBox>(form, "tbCertificateName").Text);

                password = Certificates.Password;
                TestEnv.Call(form, "btImportCert_Click", null, EventArgs.Empty);
                Assert.Contains("TORTARIO Client", C<TextBox>(form, "tbCertificateName").Text);
                // Cleared so that the following load is judged on its own and not by the imported
                // certificate.
                form.ServiceCert = null;
                C<TextBox>(form, "tbCertificateName").Text = "";

                TestEnv.Call(form, "btLoadCert_Click", null, EventArgs.Empty);
                Assert.Contains("Certificate Select", dialogs.Last);
                // The loaded certificate must come from the issuer set in _config and carry no
                // private key. Loading it also enables the action group.
                Assert.Equal("CN=SDS Stand-in CA", form.ServiceCert.Issuer);
                Assert.False(form.ServiceCert.HasPrivateKey);
                Assert.True(C<GroupBox>(form, "gbAction").Enabled);
            });
        }

        [Fact]
        public void A3_SendMethodsAnswerFromTheServer()
        {
            WithForm(Dialogs.Ok, (form, dialogs) =>
            {
                form.ServiceCert = Certificates.Client();
                string file = InputFile("invoice 1");
                // The server time only has to start with a digit, so its exact format is not
                // pinned down.
                Assert.Matches(@"Result: \d", Send(form, ServiceAction.GetServerTime, file));
                Assert.Contains("Result: SDS stand-in", Send(form, ServiceAction.GetServiceVersion, file));
                foreach (ServiceAction action in new[] { ServiceAction.SignCompressArchive, ServiceAction.SignVerifyCompressArchive, ServiceAction.VerifyCompressArchive })
                {
                    // Each action is compared with a fresh SignCompressArchive sent just before
                    // it, and the GUID must differ. For "Result: <guid>", Split(' ').Last() yields
                    // the GUID text.
                    Guid before = new Guid(Send(form, ServiceAction.SignCompressArchive, file).Split(' ').Last());
                    string result = Send(form, action, file);
                    Assert.Equal(System.Drawing.Color.Black, C<TextBox>(form, "tbResult").ForeColor);
                    Guid docId = new Guid(result.Split(' ').Last());
                    Assert.NotEqual(before, docId);
                    Assert.Equal(docId.ToString(), C<TextBox>(form, "tbDocGUID").Text);
                }

                // A file that does not exist turns the result red and names the file in the text.
                string missing = Send(form, ServiceAction.SignCompressArchive, file + ".missing");
                Assert.Equal(System.Drawing.Color.Red, C<TextBox>(form, "tbResult").ForeColor);
                Assert.Contains("invoice.txt.missing", missing);
            });
        }

        [Fact]
        public void A4_A5_ReceiveByDocGuidAndDocument()
        {
            // Every dialog in this test is a save dialog answered with this one path. Each Receive
            // therefore overwrites the file, and the checks read it right afterwards.
            string saved = Path.Combine(TestEnv.TempDir(), "saved");
            WithForm(f => Dialogs.File(f, saved), (form, dialogs) =>
            {
                form.ServiceCert = Certificates.Client();
                string file = InputFile("invoice 2");
                Guid docId = new Guid(Send(form, ServiceAction.SignCompressArchive, file).Split(' ').Last());

                // GetSignature works on the GUID that the send left in tbDocGUID.
                Receive(form, ArchiveAction.GetSignature);
                Assert.Contains("Received invoice.txt.sig", C<TextBox>(form, "tbResult").Text);
                byte[] signature = File.ReadAllBytes(saved);
                // 256 bytes is the length of an RSA signature made with a 2048-bit key.
                Assert.Equal(256, signature.Length);

                Receive(form, ArchiveAction.GetVerification);
                Assert.Contains("Signature: RSA-SHA256, valid", File.ReadAllText(saved));

                Receive(form, ArchiveAction.GetDocumentList);
                ComboBox documents = C<ComboBox>(form, "cbDocuments");
                // The list is expected to hold three entries, and filling it enables the document
                // group.
                Assert.Equal(3, documents.Items.Count);
                Assert.True(C<GroupBox>(form, "gbReceiveDocument").Enabled);

                // A5: the chosen document of the list is saved.
                documents.SelectedIndex = 0;
                TestEnv.Call(form, "btGetDocument_Click", null, EventArgs.Empty);
                // The first entry is expected to be the content that was sent.
                Assert.Equal("invoice 2", File.ReadAllText(saved));

                // A GUID typed by hand is taken, a text that is no GUID is refused.
                TextBox guid = C<TextBox>(form, "tbDocGUID");
                Guid typed = Guid.NewGuid();
                guid.Text = typed.ToString();
                // The Validating handler is called directly, in place of a focus change, so the
                // typed text is checked the way the form would check it.
                TestEnv.Call(form, "tbDocGUID_Validating", guid, new System.ComponentModel.CancelEventArgs());
                Receive(form, ArchiveAction.GetSignature);
                // A GUID the server never issued gives a message, a red result, and the GUID in
                // the result text.
                Assert.Contains("No documents found", dialogs.Last);
                Assert.Equal(System.Drawing.Color.Red, C<TextBox>(form, "tbResult").ForeColor);
                Assert.Contains("no documents found for " + typed, C<TextBox>(form, "tbResult").Text);

                guid.Text = "no guid";
                TestEnv.Call(form, "tbDocGUID_Validating", guid, new System.ComponentModel.CancelEventArgs());
                Assert.Contains("The text 'no guid' is no valid GUID", dialogs.Last);
            });
        }

        [Fact]
        public void A6_CallsGoThroughTheProxyWithTheGivenUser()
        {
            // This listener acts as the proxy: it only records the request head and answers 407.
            TcpListener proxy = new TcpListener(IPAddress.Loopback, 8749); // the port box takes four digits
            proxy.Start();
            string request = null;
            Thread thread = new Thread(() =>
            {
                // Up to two connections are served, since a client that meets a 407 may retry with
                // credentials. The request variable keeps the head of the last connection read.
                for (int i = 0; i < 2; i++)
                {
                    using (TcpClient client = proxy.AcceptTcpClient())
                    {
                        NetworkStream stream = client.GetStream();
                        StringBuilder head = new StringBuilder();
                        // Reads byte by byte until the blank line that ends an HTTP head; any body
                        // is left unread.
                        while (!head.ToString().EndsWith("\r\n\r\n"))
                            head.Append((char)stream.ReadByte());
                        request = head.ToString();
                        // Content-Length 0 and Connection: close let the client finish each
                        // exchange without waiting for a body.
                        byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 407 Proxy Authentication Required\r\nProxy-Authenticate: Basic realm=\"p\"\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                        stream.Write(answer, 0, answer.Length);
                    }
                }
            });
            // Runs in the background so that a thread still blocked in AcceptTcpClient cannot keep
            // the process alive.
            thread.IsBackground = true;
            thread.Start();
            WithForm(Dialogs.Ok, (form, dialogs) =>
            {
                form.ServiceCert = Certificates.Client();
                C<CheckBox>(form, "cbUseProxy").Checked = true;
                C<TextBox>(form, "tbProxyAddress").Text = "127.0.0.1";
                // The port is taken from the listener itself, so the form and the listener always
                // agree on it.
                C<MaskedTextBox>(form, "tbProxyPort").Text = ((IPEndPoint)proxy.LocalEndpoint).Port.ToString();
                C<CheckBox>(form, "cbProxyPassword").Checked = false;
                C<TextBox>(form, "tbProxyUser").Text = @"DOMAIN\proxyuser";
                C<TextBox>(form, "tbProxyPassword").Text = "secret";
                // Mono sends no request for a loopback address through a proxy: the server is
                // named by a host that only the proxy would resolve.
                Settings["TORTARIO_Anbindung_Sample_ReceiverService_Receiver"] = "http://sds.test/Service.asmx";
                try
                {
                    // GetServerTime needs no file, so the file name is left empty. The call's own
                    // outcome is not checked, only what reached the proxy.
                    Send(form, ServiceAction.GetServerTime, "");
                }
                finally
                {
                    // Restored even if the call throws, because Settings is shared with later
                    // tests.
                    Settings["TORTARIO_Anbindung_Sample_ReceiverService_Receiver"] = Receiver;
                }
            });
            // Waits at most five seconds for the thread. If no second connection came, request
            // still holds the first head.
            thread.Join(5000);
            proxy.Stop();
            // A request sent through a proxy names the full URL in its request line. Basic
            // credentials are the user and password joined by a colon, then Base64-encoded, with
            // the domain backslash kept in the user name.
            Assert.StartsWith("POST http://sds.test/Service.asmx", request);
            Assert.Contains("Proxy-Authorization: Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(@"DOMAIN\proxyuser:secret")), request);
        }

        [Fact]
        public void A7_A8_ViewSourceCodeAndClose()
        {
            string dir = TestEnv.TempDir();
            string record = Path.Combine(dir, "opened");
            // The script is named Explorer.exe and placed in a folder put at the front of PATH, so
            // starting Explorer.exe runs it. The script writes its arguments into the record file.
            File.WriteAllText(Path.Combine(dir, "Explorer.exe"), "#!/bin/sh\necho \"$@\" > " + record + "\n");
            TestEnv.Run("chmod", "+x " + Path.Combine(dir, "Explorer.exe"));
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            try
            {
                WithForm(Dialogs.Ok, (form, dialogs) =>
                {
                    TestEnv.Call(form, "btSourceCode_Click", null, EventArgs.Empty);
                    // The external program runs on its own, so the test polls until the record
                    // file appears.
                    Assert.True(TestEnv.WaitFor(() => File.Exists(record), 10));
                    // Mono parses the arguments as a shell would, so the backslash before Source is gone.
                    Assert.Equal(Path.GetDirectoryName(Application.ExecutablePath) + "Source", File.ReadAllText(record).Trim());

                    TestEnv.Call(form, "btClose_Click", null, EventArgs.Empty);
                    // The form counts as closed whether it was disposed or only hidden.
                    Assert.True(form.IsDisposed || !form.Visible);
                });
            }
            finally
            {
                // PATH is process-wide, so it is restored even when an assertion fails.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }
    }
}
