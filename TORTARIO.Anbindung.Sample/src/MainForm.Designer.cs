using System;
using System.ComponentModel;

using System.Collections.Specialized;
using System.Configuration;
using System.Security.Cryptography.X509Certificates;
using System.Net;
using System.Collections.Generic;
using System.Windows.Forms;

using TORTARIO.Anbindung.Sample.ArchiveService;
using TORTARIO.Anbindung.Sample.ReceiverService;

namespace TORTARIO.Anbindung.Sample
{
    public class MainForm : System.Windows.Forms.Form {
        private IContainer components = null;

        #region "Fields"

        private readonly NameValueCollection _config = ConfigurationManager.AppSettings;

        private X509Certificate2 _serviceCert;
        private bool _isInitializing = true;
        private Guid _resultGuid = Guid.Empty;

        #endregion

        #region "Constructor"
        public MainForm() {
            InitializeComponent();
        }
        #endregion
        #region "Properties"
        public string CertIssuer
        {
            get { return Config["CertIssuer"]; }
        }


        public NameValueCollection Config
        {
            get { return _config; }
        }
        public bool IsInitializing
        {
            get { return _isInitializing; }
            private set { _isInitializing = value; }
        }

        protected Guid ResultGuid
        {
            get { return _resultGuid; }
            set
            {
                _resultGuid = value;
                tbDocGUID.Text = value == Guid.Empty ? "" : value.ToString();
            }
        }
        public X509Certificate2 ServiceCert
        {
            get { return _serviceCert; }
            set { _serviceCert = value; }
        }

        public WebProxy WebProxy
        {
            get
            {
                int pport;
                if (!string.IsNullOrEmpty(tbProxyAddress.Text) && int.TryParse(tbProxyPort.Text, out pport))
                {
                    return this.InitializeWebProxy(tbProxyAddress.Text, pport, tbProxyUser.Text, tbProxyPassword.Text);
                }
                return null;
            }
        }
        #endregion
        #region "Private Methods"
        private WebProxy InitializeWebProxy(string proxyAddress, int port, string proxyUser, string proxyPassword)
        {
            string domain;

            WebProxy webProxy = new WebProxy(proxyAddress, port);

            if (!string.IsNullOrEmpty(proxyUser) && !string.IsNullOrEmpty(proxyPassword))
            {
                if (proxyUser.IndexOf(@"\") != -1)
                {
                    string user = proxyUser.Substring(proxyUser.IndexOf(@"\") + 1);
                    domain = proxyUser.Substring(0, proxyUser.IndexOf(@"\"));
                    webProxy.Credentials = new NetworkCredential(user, proxyPassword, domain);
                }
                else
                    webProxy.Credentials = new NetworkCredential(proxyUser, proxyPassword);
            }
            else
            {
                webProxy.Credentials = CredentialCache.DefaultCredentials;
            }

            return webProxy;
        }
        #endregion

        #region "Events"
        private void btClose_Click(object sender, System.EventArgs e) {
            this.Close();
        }

        private void btGetDocument_Click(object sender, System.EventArgs e) {
            try {
                this.ExecuteGetDocument();
            } catch (System.Exception ex) {
                System.Windows.Forms.MessageBox.Show(string.Format("Error while retrieving file:\r\n{0}", ex), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void btImportCert_Click(object sender, System.EventArgs e) {
            try {
                this.ImportCert();
            } catch (System.Exception ex) {
                System.Windows.Forms.MessageBox.Show("The certificate could not be imported. Error: " + ex.Message, "Error importing certificate.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            this.CheckLayout();
        }

        private void btLoadCert_Click(object sender, System.EventArgs e) {
            this.LoadCert();
            this.CheckLayout();
        }

        private void btLoadFile_Click(object sender, System.EventArgs e) {
            this.Reset();
            using (System.Windows.Forms.OpenFileDialog _dialog = new System.Windows.Forms.OpenFileDialog())
            {
                _dialog.Title = ("Source file");

                _dialog.InitialDirectory = @"c:\Program Files";
                _dialog.Filter = "All files (*.*)|*.*|All files (*.*)|*.*";
                _dialog.FilterIndex = 2;
                _dialog.RestoreDirectory = true;

                if (_dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    this.tbSourceFileName.Text = _dialog.FileName;
                ResultGuid = Guid.Empty;
            }
            this.CheckLayout();

        }

        private void btPerfomReceive_Click(object sender, System.EventArgs e) {
            if (ServiceCert == null) {
                System.Windows.Forms.MessageBox.Show("Please load an access certificate prior!");
                return;
            }

            if (this.ResultGuid != Guid.Empty) {
                try {
                    this.tbResult.ForeColor = System.Drawing.Color.Black;
                    this.tbResult.Text += string.Format("\r\nExecute {0}()", this.cbReceiveMethod.Text);
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    switch ((ArchiveAction)Enum.Parse(typeof(ArchiveAction), this.cbReceiveMethod.Text)) {
                        case ArchiveAction.GetSignature:
                            this.ExecuteGetSignature();
                            break;
                        case ArchiveAction.GetVerification:
                            this.ExecuteGetVerification();
                            break;
                        case ArchiveAction.GetDocumentList:
                            this.ExecuteGetDocumentList();
                            break;
                    }
                } catch (System.Exception ex) {
                    if (ex.Message.StartsWith("no documents")) {
                        System.Windows.Forms.MessageBox.Show("No documents found. Maybe your task is not already processed now. Try it later.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }
                    tbResult.Text += System.Environment.NewLine + ex.Message;
                    tbResult.ForeColor = System.Drawing.Color.Red;
                } finally {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                }
            } else {
                System.Windows.Forms.MessageBox.Show("Please select first a doc-guid e.g. by executing SignCompressArchive()");
            }
            this.CheckLayout();

        }

        private void btProcess_Click(object sender, System.EventArgs e) {
            this.Reset();
            try {
                this.tbResult.ForeColor = System.Drawing.Color.Black;
                tbResult.Text = String.Format("Execute {0}()", this.cbSendMethod.Text);
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                switch ((ServiceAction)Enum.Parse(typeof(ServiceAction), this.cbSendMethod.Text)) {
                    case ServiceAction.GetServerTime:
                        this.ExecuteGetServerTime();
                        break;
                    case ServiceAction.GetServiceVersion:
                        this.ExecuteGetServiceVersion();
                        break;
                    case ServiceAction.SignCompressArchive:
                        this.ExecuteSignCompressArchive();
                        break;
                    case ServiceAction.SignVerifyCompressArchive:
                        this.ExecuteSignVerifyCompressArchive();
                        break;
                    case ServiceAction.VerifyCompressArchive:
                        this.ExecuteVerifyCompressArchive();
                        break;
                }
            } catch (Exception ex) {

                tbResult.Text = ex.Message;
                tbResult.ForeColor = System.Drawing.Color.Red;
            } finally {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
                this.CheckLayout();
            }

        }

        private void cbMethod_SelectedIndexChanged(object sender, System.EventArgs e) {
            this.Reset();
            this.CheckLayout();
        }

        private void cbProfile_SelectedIndexChanged(object sender, System.EventArgs e) {
            this.Reset();
            this.CheckLayout();
        }

        private void cbProxyPassword_CheckedChanged(object sender, System.EventArgs e) {
            if (this.cbProxyPassword.Checked) {
                this.tbProxyUser.Text = "";
                this.tbProxyPassword.Text = "";
                this.tbProxyUser.Enabled = false;
                this.tbProxyPassword.Enabled = false;
            } else {
                this.tbProxyUser.Enabled = true;
                this.tbProxyPassword.Enabled = true;
            }
        }

        private void cbReceiveMethod_SelectedIndexChanged(object sender, System.EventArgs e) {
            this.CheckLayout();
        }

        private void cbUseProxy_CheckedChanged(object sender, System.EventArgs e) {
            this.CheckProxyLayout();
        }

        #endregion

        #region "Private Methods"

        private void CheckLayout() {
            if (!this.IsInitializing) {

                this.gbAction.Enabled = !string.IsNullOrEmpty(this.tbCertificateName.Text);

                this.gbProfile.Enabled = !string.IsNullOrEmpty(this.tbCertificateName.Text)
                    && ((this.cbSendMethod.Text == ServiceAction.SignCompressArchive.ToString()) || (this.cbSendMethod.Text == ServiceAction.SignVerifyCompressArchive.ToString()));

                this.gbSourceFile.Enabled = !string.IsNullOrEmpty(this.tbCertificateName.Text)
                    && ((this.cbSendMethod.Text == ServiceAction.SignCompressArchive.ToString()) || (this.cbSendMethod.Text == ServiceAction.SignVerifyCompressArchive.ToString())
                        || (this.cbSendMethod.Text == ServiceAction.VerifyCompressArchive.ToString()));

                this.gbProcessSend.Enabled = !string.IsNullOrEmpty(this.tbCertificateName.Text)
                    && (!((this.cbSendMethod.Text == ServiceAction.SignCompressArchive.ToString()) || (this.cbSendMethod.Text == ServiceAction.SignVerifyCompressArchive.ToString())) || !string.IsNullOrEmpty(this.tbSourceFileName.Text));

                this.gbReceiveAction.Enabled = true;

                this.gbReceiveDocument.Enabled = (cbDocuments.DataSource != null);

                this.btPerformSend.Text = this.cbSendMethod.Text + "()";
                this.btPerfomReceive.Text = this.cbReceiveMethod.Text + "()";
            }
        }

        private void CheckProxyLayout() {
            if (this.cbUseProxy.Checked) {
                this.tbProxyAddress.Enabled = true;
                this.cbProxyPassword.Enabled = true;
                this.tbProxyPort.Enabled = true;
                this.cbProxyPassword_CheckedChanged(null, null);
            } else {
                this.tbProxyPort.Enabled = false;
                this.tbProxyPort.Text = "8080";
                this.tbProxyAddress.Enabled = false;
                this.tbProxyAddress.Text = "";
                this.cbProxyPassword.Enabled = false;
                this.cbProxyPassword.Checked = true;
                this.cbProxyPassword_CheckedChanged(null, null);
            }
        }

        private void ExecuteGetDocument() {
            TORTARIO_Archive archive = new TORTARIO_Archive(this.ServiceCert, this.WebProxy);
            FileVO3 doc = cbDocuments.SelectedValue as FileVO3;
            FileVO3 signedDoc = archive.GetDocument(doc);
            tbResult.Text += string.Format("\r\nResult: Received {0:G}", signedDoc.FileName);

            using (System.Windows.Forms.SaveFileDialog saveDlg = new System.Windows.Forms.SaveFileDialog())
            {
                saveDlg.FileName = signedDoc.FileName;

                if (saveDlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
                    string path = saveDlg.FileName;
                    System.IO.File.WriteAllBytes(path, signedDoc.Data);

                }

            }
        }

        private void ExecuteGetDocumentList() {
            TORTARIO_Archive archive = new TORTARIO_Archive(this.ServiceCert, this.WebProxy);
            FileVO3[] docs = archive.GetDocumentList(this.ResultGuid, false);
            tbResult.Text += string.Format("\r\nResult: Received {0} documents", docs.Length);

            this.cbDocuments.DataSource = new List<FileVO3>(docs);
            this.gbReceiveDocument.Enabled = (docs.Length > 0);

        }

        private void ExecuteGetServerTime() {
            TORTARIO_Receiver receiver = new TORTARIO_Receiver(this.ServiceCert, this.WebProxy);
            DateTime srvTime = receiver.GetServerTime();
            tbResult.Text += String.Format("\r\nResult: {0:G}", srvTime);
        }

        private void ExecuteGetServiceVersion() {
            TORTARIO_Archive archive = new TORTARIO_Archive(this.ServiceCert, this.WebProxy);
            string s = archive.GetServiceVersion();
            tbResult.Text += String.Format("\r\nResult: {0}", s);
        }

        private void ExecuteGetSignature() {
            TORTARIO_Archive archive = new TORTARIO_Archive(this.ServiceCert, this.WebProxy);
            FileVO3 cont = archive.GetSignature(this.ResultGuid);
            tbResult.Text += string.Format("\r\nResult: Received {0:G}", cont.FileName);

            using (System.Windows.Forms.SaveFileDialog saveDlg = new System.Windows.Forms.SaveFileDialog())
            {
                saveDlg.FileName = cont.FileName;

                if (saveDlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
                    string path = saveDlg.FileName;
                    System.IO.File.WriteAllBytes(path, cont.Data);
                }

            }

        }

        private void ExecuteGetVerification() {
            TORTARIO_Archive archive = new TORTARIO_Archive(this.ServiceCert, this.WebProxy);
            FileVO3 ver = archive.GetVerification(this.ResultGuid);
            tbResult.Text += string.Format("\r\nResult: Received {0:G}", ver.FileName);

            using (System.Windows.Forms.SaveFileDialog saveDlg = new System.Windows.Forms.SaveFileDialog())
            {
                saveDlg.FileName = ver.FileName;

                if (saveDlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
                    string path = saveDlg.FileName;
                    System.IO.File.WriteAllBytes(path, ver.Data);
                }

            }

        }

        private void ExecuteSignCompressArchive() {
            TORTARIO_Receiver receiver = new TORTARIO_Receiver(this.ServiceCert, this.WebProxy);
            signatureProfileType profile = (signatureProfileType)Enum.Parse(typeof(signatureProfileType), this.cbProfile.Text);
            this.ResultGuid = receiver.SignCompressArchive(this.tbSourceFileName.Text, profile);
            tbResult.Text += string.Format("\r\nResult: {0}", this.ResultGuid.ToString());

        }

        private void ExecuteSignVerifyCompressArchive() {
            TORTARIO_Receiver receiver = new TORTARIO_Receiver(this.ServiceCert, this.WebProxy);
            signatureProfileType profile = (signatureProfileType)Enum.Parse(typeof(signatureProfileType), this.cbProfile.Text);
            this.ResultGuid = receiver.SignVerifyCompressArchive(this.tbSourceFileName.Text, profile);
            tbResult.Text += string.Format("\r\nResult: {0}", this.ResultGuid.ToString());

        }

        private void ExecuteVerifyCompressArchive() {
            TORTARIO_Receiver receiver = new TORTARIO_Receiver(this.ServiceCert, this.WebProxy);
            signatureProfileType profile = (signatureProfileType)Enum.Parse(typeof(signatureProfileType), this.cbProfile.Text);
            this.ResultGuid = receiver.VerifyCompressArchive(this.tbSourceFileName.Text, profile);
            tbResult.Text += string.Format("\r\nResult: {0}", this.ResultGuid.ToString());

        }

        private void ImportCert() {

            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.FileName = "*.pfx";
                dlg.DefaultExt = "p12";
                dlg.Filter = "Certificate files (*.pfx/*.p12)|*.pfx;*.p12";

                string AppRootDir = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
                if (System.IO.Directory.Exists(AppRootDir + "\\Source"))
                {
                    dlg.InitialDirectory = AppRootDir + "\\Source";
                }
                else
                {
                    dlg.InitialDirectory = AppRootDir;
                }

                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string fileAndPath = dlg.FileName;

                    PasswordForm pwDlg = new PasswordForm();
                    pwDlg.Label = "Enter the password to access this PFX/P12 file.";
                    pwDlg.DesktopLocation = new System.Drawing.Point(DesktopLocation.X + this.Width, DesktopLocation.Y + this.Height);

                    if (pwDlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        pwDlg.Dispose();
                        X509Certificate2 cert = new X509Certificate2(fileAndPath, pwDlg.Password, X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.PersistKeySet);

                        X509Store store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
                        store.Open(OpenFlags.ReadWrite | OpenFlags.OpenExistingOnly);
                        store.Add(cert);

                        tbCertificateName.Text = cert.GetNameInfo(X509NameType.SimpleName, false) + " (SerialNumber: " + cert.SerialNumber + "; Issuer: " + cert.Issuer + " )";

                        ServiceCert = new X509Certificate2(cert.Export(X509ContentType.Cert));
                        cert.Reset();
                    }
                    else
                        pwDlg.Dispose();
                }
            }
        }

        private void LoadCert() {
            try {
                X509Store store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
                store.Open(OpenFlags.OpenExistingOnly);

                X509Certificate2Collection certificates = store.Certificates;
                X509Certificate2Collection validcertificates = certificates.Find(X509FindType.FindByTimeValid, DateTime.Now, true);
                X509Certificate2Collection validservercertificates = validcertificates.Find(X509FindType.FindByIssuerDistinguishedName, this.CertIssuer, true);

                X509Certificate2Collection scollection = X509Certificate2UI.SelectFromCollection(validservercertificates, "Certificate Select", "Select a certificate from the following list to get information on that certificate", X509SelectionFlag.SingleSelection);

                foreach (X509Certificate2 cert2 in scollection) {
                    this.tbCertificateName.Text = cert2.GetNameInfo(X509NameType.SimpleName, false) + " (SerialNumber: " + cert2.SerialNumber + "; Issuer: " + cert2.Issuer + " )";
                    ServiceCert = new X509Certificate2(cert2.Export(X509ContentType.Cert));
                    cert2.Reset();
                    break; // select only first
                }
                store.Close();
            } catch (System.Security.Cryptography.CryptographicException ex) {
                System.Windows.Forms.MessageBox.Show("Information could not be written out for this certificate. Error: " + ex.Message, "Error browsing certificates.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void MainForm_Load(object sender, System.EventArgs e) {
            this.cbProfile.DataSource = Enum.GetNames(typeof(signatureProfileType));
            this.cbProfile.SelectedIndex = 2;

            this.cbSendMethod.DataSource = Enum.GetNames(typeof(ServiceAction));
            this.cbSendMethod.SelectedIndex = 3;

            this.IsInitializing = false;
            this.CheckLayout();
            this.CheckProxyLayout();

            this.cbReceiveMethod.DataSource = Enum.GetNames(typeof(ArchiveAction));
            this.cbReceiveMethod.SelectedIndex = 0;
        }

        private void Reset() {
            this.ResultGuid = Guid.Empty;
            this.cbDocuments.DataSource = null;
        }
        #endregion

        private void tbDocGUID_Validating(object sender, CancelEventArgs e) {
            if (!string.IsNullOrEmpty(this.tbDocGUID.Text)) {
                try {
                    Guid g = new Guid(this.tbDocGUID.Text);
                    this.ResultGuid = g;
                } catch (System.Exception) {
                    this._resultGuid = Guid.Empty;
                    System.Windows.Forms.MessageBox.Show(string.Format("The text '{0}' is no valid GUID", this.tbDocGUID.Text));
                }
            }
        }

        private void btSourceCode_Click(object sender, System.EventArgs e) {

            OpenExplorer(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\Source");
        }

        static void OpenExplorer(string path)
        {
            System.Diagnostics.Process.Start("Explorer.exe", path);
        }

        private void btPerfomReceive1_Click(object sender, EventArgs e)
        {
            if (this.ResultGuid != Guid.Empty) {
                try {
                    this.tbResult.ForeColor = System.Drawing.Color.Black;
                    this.tbResult.Text += string.Format("\r\nExecute {0}()", this.cbReceiveMethod.Text);
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    switch ((ArchiveAction)Enum.Parse(typeof(ArchiveAction), this.cbReceiveMethod.Text)) {
                        case ArchiveAction.GetSignature:
                            this.ExecuteGetSignature();
                            break;
                        case ArchiveAction.GetVerification:
                            this.ExecuteGetVerification();
                            break;
                    }
                } catch (System.Exception ex) {
                    if (ex.Message.StartsWith("no documents")) {
                        System.Windows.Forms.MessageBox.Show("No documents found. Maybe your task is not already processed now. Try it later.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }
                    tbResult.Text += System.Environment.NewLine + ex.Message;
                    tbResult.ForeColor = System.Drawing.Color.Red;
                } finally {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                }
            } else {
                System.Windows.Forms.MessageBox.Show("Please select first a doc-guid e.g. by executing SignCompressArchive()");
            }
            this.CheckLayout();

        }

        #region "Form Designer"
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.tbSourceFileName = new System.Windows.Forms.TextBox();
            this.btPerformSend = new System.Windows.Forms.Button();
            this.btLoadFile = new System.Windows.Forms.Button();
            this.btLoadCert = new System.Windows.Forms.Button();
            this.tbCertificateName = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btImportCert = new System.Windows.Forms.Button();
            this.gbSourceFile = new System.Windows.Forms.GroupBox();
            this.gbProcessSend = new System.Windows.Forms.GroupBox();
            this.tbResult = new System.Windows.Forms.TextBox();
            this.gbAction = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbSendMethod = new System.Windows.Forms.ComboBox();
            this.gbProfile = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbProfile = new System.Windows.Forms.ComboBox();
            this.btPerfomReceive = new System.Windows.Forms.Button();
            this.gbReceiveAction = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbDocGUID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbReceiveMethod = new System.Windows.Forms.ComboBox();
            this.gbReceiveDocument = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbDocuments = new System.Windows.Forms.ComboBox();
            this.btGetDocument = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            this.cbUseProxy = new System.Windows.Forms.CheckBox();
            this.tbProxyPort = new System.Windows.Forms.MaskedTextBox();
            this.tbProxyAddress = new System.Windows.Forms.TextBox();
            this.cbProxyPassword = new System.Windows.Forms.CheckBox();
            this.tbProxyPassword = new System.Windows.Forms.TextBox();
            this.tbProxyUser = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btSourceCode = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.gbSourceFile.SuspendLayout();
            this.gbProcessSend.SuspendLayout();
            this.gbAction.SuspendLayout();
            this.gbProfile.SuspendLayout();
            this.gbReceiveAction.SuspendLayout();
            this.gbReceiveDocument.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbSourceFileName
            // 
            this.tbSourceFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSourceFileName.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tbSourceFileName.Location = new System.Drawing.Point(119, 19);
            this.tbSourceFileName.Name = "tbSourceFileName";
            this.tbSourceFileName.Size = new System.Drawing.Size(415, 20);
            this.tbSourceFileName.TabIndex = 2;
            // 
            // btPerformSend
            // 
            this.btPerformSend.Location = new System.Drawing.Point(63, 19);
            this.btPerformSend.Name = "btPerformSend";
            this.btPerformSend.Size = new System.Drawing.Size(153, 23);
            this.btPerformSend.TabIndex = 1;
            this.btPerformSend.Text = "Do it!";
            this.btPerformSend.UseVisualStyleBackColor = true;
            this.btPerformSend.Click += new System.EventHandler(this.btProcess_Click);
            // 
            // btLoadFile
            // 
            this.btLoadFile.Location = new System.Drawing.Point(6, 19);
            this.btLoadFile.Name = "btLoadFile";
            this.btLoadFile.Size = new System.Drawing.Size(107, 23);
            this.btLoadFile.TabIndex = 4;
            this.btLoadFile.Text = "Load File";
            this.btLoadFile.UseVisualStyleBackColor = true;
            this.btLoadFile.Click += new System.EventHandler(this.btLoadFile_Click);
            // 
            // btLoadCert
            // 
            this.btLoadCert.Location = new System.Drawing.Point(6, 19);
            this.btLoadCert.Name = "btLoadCert";
            this.btLoadCert.Size = new System.Drawing.Size(107, 23);
            this.btLoadCert.TabIndex = 7;
            this.btLoadCert.Text = "Load Certificate";
            this.btLoadCert.UseVisualStyleBackColor = true;
            this.btLoadCert.Click += new System.EventHandler(this.btLoadCert_Click);
            // 
            // tbCertificateName
            // 
            this.tbCertificateName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCertificateName.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tbCertificateName.Location = new System.Drawing.Point(119, 38);
            this.tbCertificateName.Name = "tbCertificateName";
            this.tbCertificateName.Size = new System.Drawing.Size(415, 20);
            this.tbCertificateName.TabIndex = 6;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btImportCert);
            this.groupBox1.Controls.Add(this.btLoadCert);
            this.groupBox1.Controls.Add(this.tbCertificateName);
            this.groupBox1.Location = new System.Drawing.Point(4, 64);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(540, 91);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "1. Certificate";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(51, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "or";
            // 
            // btImportCert
            // 
            this.btImportCert.Location = new System.Drawing.Point(6, 61);
            this.btImportCert.Name = "btImportCert";
            this.btImportCert.Size = new System.Drawing.Size(107, 23);
            this.btImportCert.TabIndex = 8;
            this.btImportCert.Text = "Import Certificate";
            this.btImportCert.UseVisualStyleBackColor = true;
            this.btImportCert.Click += new System.EventHandler(this.btImportCert_Click);
            // 
            // gbSourceFile
            // 
            this.gbSourceFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSourceFile.Controls.Add(this.btLoadFile);
            this.gbSourceFile.Controls.Add(this.tbSourceFileName);
            this.gbSourceFile.Enabled = false;
            this.gbSourceFile.Location = new System.Drawing.Point(4, 264);
            this.gbSourceFile.Name = "gbSourceFile";
            this.gbSourceFile.Size = new System.Drawing.Size(540, 50);
            this.gbSourceFile.TabIndex = 9;
            this.gbSourceFile.TabStop = false;
            this.gbSourceFile.Text = "4. Source File";
            // 
            // gbProcessSend
            // 
            this.gbProcessSend.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbProcessSend.Controls.Add(this.btPerformSend);
            this.gbProcessSend.Enabled = false;
            this.gbProcessSend.Location = new System.Drawing.Point(4, 320);
            this.gbProcessSend.Name = "gbProcessSend";
            this.gbProcessSend.Size = new System.Drawing.Size(540, 53);
            this.gbProcessSend.TabIndex = 10;
            this.gbProcessSend.TabStop = false;
            this.gbProcessSend.Text = "5. Send to Server";
            // 
            // tbResult
            // 
            this.tbResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbResult.BackColor = System.Drawing.Color.White;
            this.tbResult.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                        ((byte)(0)));
            this.tbResult.ForeColor = System.Drawing.Color.Black;
            this.tbResult.Location = new System.Drawing.Point(4, 517);
            this.tbResult.Multiline = true;
            this.tbResult.Name = "tbResult";
            this.tbResult.Size = new System.Drawing.Size(540, 94);
            this.tbResult.TabIndex = 3;
            // 
            // gbAction
            // 
            this.gbAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbAction.Controls.Add(this.label3);
            this.gbAction.Controls.Add(this.cbSendMethod);
            this.gbAction.Enabled = false;
            this.gbAction.Location = new System.Drawing.Point(4, 161);
            this.gbAction.Name = "gbAction";
            this.gbAction.Size = new System.Drawing.Size(540, 44);
            this.gbAction.TabIndex = 11;
            this.gbAction.TabStop = false;
            this.gbAction.Text = "2. Choose Action";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(28, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Method:";
            // 
            // cbSendMethod
            // 
            this.cbSendMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSendMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSendMethod.FormattingEnabled = true;
            this.cbSendMethod.Location = new System.Drawing.Point(119, 17);
            this.cbSendMethod.Name = "cbSendMethod";
            this.cbSendMethod.Size = new System.Drawing.Size(415, 21);
            this.cbSendMethod.TabIndex = 1;
            this.cbSendMethod.SelectedIndexChanged += new System.EventHandler(this.cbMethod_SelectedIndexChanged);
            // 
            // gbProfile
            // 
            this.gbProfile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbProfile.Controls.Add(this.label2);
            this.gbProfile.Controls.Add(this.cbProfile);
            this.gbProfile.Enabled = false;
            this.gbProfile.Location = new System.Drawing.Point(4, 211);
            this.gbProfile.Name = "gbProfile";
            this.gbProfile.Size = new System.Drawing.Size(540, 47);
            this.gbProfile.TabIndex = 12;
            this.gbProfile.TabStop = false;
            this.gbProfile.Text = "3. Choose Profile";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Profile:";
            // 
            // cbProfile
            // 
            this.cbProfile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProfile.FormattingEnabled = true;
            this.cbProfile.Location = new System.Drawing.Point(119, 18);
            this.cbProfile.Name = "cbProfile";
            this.cbProfile.Size = new System.Drawing.Size(415, 21);
            this.cbProfile.TabIndex = 0;
            this.cbProfile.SelectedIndexChanged += new System.EventHandler(this.cbProfile_SelectedIndexChanged);
            // 
            // btPerfomReceive
            // 
            this.btPerfomReceive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btPerfomReceive.Location = new System.Drawing.Point(416, 48);
            this.btPerfomReceive.Name = "btPerfomReceive";
            this.btPerfomReceive.Size = new System.Drawing.Size(115, 23);
            this.btPerfomReceive.TabIndex = 1;
            this.btPerfomReceive.Text = "Do it!";
            this.btPerfomReceive.UseVisualStyleBackColor = true;
            this.btPerfomReceive.Click += new System.EventHandler(this.btPerfomReceive_Click);
            // 
            // gbReceiveAction
            // 
            this.gbReceiveAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbReceiveAction.Controls.Add(this.label8);
            this.gbReceiveAction.Controls.Add(this.tbDocGUID);
            this.gbReceiveAction.Controls.Add(this.btPerfomReceive);
            this.gbReceiveAction.Controls.Add(this.label4);
            this.gbReceiveAction.Controls.Add(this.cbReceiveMethod);
            this.gbReceiveAction.Enabled = false;
            this.gbReceiveAction.Location = new System.Drawing.Point(4, 379);
            this.gbReceiveAction.Name = "gbReceiveAction";
            this.gbReceiveAction.Size = new System.Drawing.Size(540, 77);
            this.gbReceiveAction.TabIndex = 12;
            this.gbReceiveAction.TabStop = false;
            this.gbReceiveAction.Text = "6. Choose Receive Action";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(28, 27);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(60, 13);
            this.label8.TabIndex = 8;
            this.label8.Text = "Doc-GUID:";
            // 
            // tbDocGUID
            // 
            this.tbDocGUID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDocGUID.BackColor = System.Drawing.SystemColors.Window;
            this.tbDocGUID.Location = new System.Drawing.Point(119, 24);
            this.tbDocGUID.Name = "tbDocGUID";
            this.tbDocGUID.Size = new System.Drawing.Size(291, 20);
            this.tbDocGUID.TabIndex = 7;
            this.tbDocGUID.Validating += new System.ComponentModel.CancelEventHandler(this.tbDocGUID_Validating);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(28, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Method:";
            // 
            // cbReceiveMethod
            // 
            this.cbReceiveMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbReceiveMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReceiveMethod.FormattingEnabled = true;
            this.cbReceiveMethod.Location = new System.Drawing.Point(119, 50);
            this.cbReceiveMethod.Name = "cbReceiveMethod";
            this.cbReceiveMethod.Size = new System.Drawing.Size(291, 21);
            this.cbReceiveMethod.TabIndex = 1;
            this.cbReceiveMethod.SelectedIndexChanged += new System.EventHandler(this.cbReceiveMethod_SelectedIndexChanged);
            // 
            // gbReceiveDocument
            // 
            this.gbReceiveDocument.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbReceiveDocument.Controls.Add(this.label5);
            this.gbReceiveDocument.Controls.Add(this.cbDocuments);
            this.gbReceiveDocument.Controls.Add(this.btGetDocument);
            this.gbReceiveDocument.Enabled = false;
            this.gbReceiveDocument.Location = new System.Drawing.Point(4, 462);
            this.gbReceiveDocument.Name = "gbReceiveDocument";
            this.gbReceiveDocument.Size = new System.Drawing.Size(540, 49);
            this.gbReceiveDocument.TabIndex = 12;
            this.gbReceiveDocument.TabStop = false;
            this.gbReceiveDocument.Text = "7. Receive Document";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(25, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Document:";
            // 
            // cbDocuments
            // 
            this.cbDocuments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDocuments.DisplayMember = "FileName";
            this.cbDocuments.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDocuments.FormattingEnabled = true;
            this.cbDocuments.Location = new System.Drawing.Point(116, 19);
            this.cbDocuments.Name = "cbDocuments";
            this.cbDocuments.Size = new System.Drawing.Size(294, 21);
            this.cbDocuments.TabIndex = 3;
            // 
            // btGetDocument
            // 
            this.btGetDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btGetDocument.Location = new System.Drawing.Point(416, 17);
            this.btGetDocument.Name = "btGetDocument";
            this.btGetDocument.Size = new System.Drawing.Size(115, 23);
            this.btGetDocument.TabIndex = 1;
            this.btGetDocument.Text = "GetDocument()";
            this.btGetDocument.UseVisualStyleBackColor = true;
            this.btGetDocument.Click += new System.EventHandler(this.btGetDocument_Click);
            // 
            // btClose
            // 
            this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btClose.Location = new System.Drawing.Point(469, 617);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(75, 23);
            this.btClose.TabIndex = 13;
            this.btClose.Text = "Close";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // cbUseProxy
            // 
            this.cbUseProxy.AutoSize = true;
            this.cbUseProxy.Location = new System.Drawing.Point(10, 16);
            this.cbUseProxy.Name = "cbUseProxy";
            this.cbUseProxy.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbUseProxy.Size = new System.Drawing.Size(55, 17);
            this.cbUseProxy.TabIndex = 50;
            this.cbUseProxy.Text = "Proxy:";
            this.cbUseProxy.UseVisualStyleBackColor = true;
            this.cbUseProxy.CheckedChanged += new System.EventHandler(this.cbUseProxy_CheckedChanged);
            // 
            // tbProxyPort
            // 
            this.tbProxyPort.Location = new System.Drawing.Point(216, 12);
            this.tbProxyPort.Mask = "0000";
            this.tbProxyPort.Name = "tbProxyPort";
            this.tbProxyPort.Size = new System.Drawing.Size(30, 20);
            this.tbProxyPort.TabIndex = 49;
            // 
            // tbProxyAddress
            // 
            this.tbProxyAddress.Location = new System.Drawing.Point(71, 12);
            this.tbProxyAddress.Name = "tbProxyAddress";
            this.tbProxyAddress.Size = new System.Drawing.Size(139, 20);
            this.tbProxyAddress.TabIndex = 48;
            // 
            // cbProxyPassword
            // 
            this.cbProxyPassword.AutoSize = true;
            this.cbProxyPassword.Checked = true;
            this.cbProxyPassword.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbProxyPassword.Location = new System.Drawing.Point(261, 15);
            this.cbProxyPassword.Name = "cbProxyPassword";
            this.cbProxyPassword.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbProxyPassword.Size = new System.Drawing.Size(108, 17);
            this.cbProxyPassword.TabIndex = 53;
            this.cbProxyPassword.Text = "Use your Identity:";
            this.cbProxyPassword.UseVisualStyleBackColor = true;
            this.cbProxyPassword.CheckedChanged += new System.EventHandler(this.cbProxyPassword_CheckedChanged);
            // 
            // tbProxyPassword
            // 
            this.tbProxyPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbProxyPassword.Enabled = false;
            this.tbProxyPassword.Location = new System.Drawing.Point(459, 38);
            this.tbProxyPassword.Name = "tbProxyPassword";
            this.tbProxyPassword.Size = new System.Drawing.Size(85, 20);
            this.tbProxyPassword.TabIndex = 52;
            this.tbProxyPassword.UseSystemPasswordChar = true;
            // 
            // tbProxyUser
            // 
            this.tbProxyUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbProxyUser.Enabled = false;
            this.tbProxyUser.Location = new System.Drawing.Point(459, 14);
            this.tbProxyUser.Name = "tbProxyUser";
            this.tbProxyUser.Size = new System.Drawing.Size(85, 20);
            this.tbProxyUser.TabIndex = 51;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(397, 41);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 13);
            this.label6.TabIndex = 54;
            this.label6.Text = "Password:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(395, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 13);
            this.label7.TabIndex = 55;
            this.label7.Text = "Username:";
            // 
            // btSourceCode
            // 
            this.btSourceCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btSourceCode.Location = new System.Drawing.Point(4, 617);
            this.btSourceCode.Name = "btSourceCode";
            this.btSourceCode.Size = new System.Drawing.Size(113, 23);
            this.btSourceCode.TabIndex = 56;
            this.btSourceCode.Text = "View Source Code";
            this.btSourceCode.UseVisualStyleBackColor = true;
            this.btSourceCode.Click += new System.EventHandler(this.btSourceCode_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(552, 643);
            this.Controls.Add(this.btSourceCode);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cbProxyPassword);
            this.Controls.Add(this.tbProxyPassword);
            this.Controls.Add(this.tbProxyUser);
            this.Controls.Add(this.cbUseProxy);
            this.Controls.Add(this.tbProxyPort);
            this.Controls.Add(this.tbProxyAddress);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.gbReceiveDocument);
            this.Controls.Add(this.gbReceiveAction);
            this.Controls.Add(this.tbResult);
            this.Controls.Add(this.gbProfile);
            this.Controls.Add(this.gbAction);
            this.Controls.Add(this.gbProcessSend);
            this.Controls.Add(this.gbSourceFile);
            this.Controls.Add(this.groupBox1);
            this.MinimumSize = new System.Drawing.Size(472, 670);
            this.Name = "MainForm";
            this.Text = "TORTARIO Anbindung (Sample)";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbSourceFile.ResumeLayout(false);
            this.gbSourceFile.PerformLayout();
            this.gbProcessSend.ResumeLayout(false);
            this.gbAction.ResumeLayout(false);
            this.gbAction.PerformLayout();
            this.gbProfile.ResumeLayout(false);
            this.gbProfile.PerformLayout();
            this.gbReceiveAction.ResumeLayout(false);
            this.gbReceiveAction.PerformLayout();
            this.gbReceiveDocument.ResumeLayout(false);
            this.gbReceiveDocument.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox tbSourceFileName;
        private System.Windows.Forms.Button btPerformSend;
        private System.Windows.Forms.Button btLoadFile;
        private System.Windows.Forms.Button btLoadCert;
        private System.Windows.Forms.TextBox tbCertificateName;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox gbSourceFile;
        private System.Windows.Forms.Button btImportCert;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gbProcessSend;
        private System.Windows.Forms.GroupBox gbAction;
        private System.Windows.Forms.GroupBox gbProfile;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbProfile;
        private System.Windows.Forms.TextBox tbResult;
        private System.Windows.Forms.Button btPerfomReceive;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbReceiveMethod;
        private System.Windows.Forms.ComboBox cbSendMethod;
        private System.Windows.Forms.GroupBox gbReceiveAction;
        private System.Windows.Forms.GroupBox gbReceiveDocument;
        private System.Windows.Forms.Button btGetDocument;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbDocuments;
        private System.Windows.Forms.CheckBox cbUseProxy;
        private System.Windows.Forms.CheckBox cbProxyPassword;
        private System.Windows.Forms.TextBox tbProxyPassword;
        private System.Windows.Forms.TextBox tbProxyUser;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.MaskedTextBox tbProxyPort;
        private System.Windows.Forms.TextBox tbProxyAddress;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbDocGUID;
        private System.Windows.Forms.Button btSourceCode;
        #endregion
    }
}
