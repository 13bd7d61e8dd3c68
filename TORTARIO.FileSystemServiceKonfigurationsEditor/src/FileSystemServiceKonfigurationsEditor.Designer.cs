namespace TORTARIO.FileSystemServiceKonfigurationsEditor
{
    partial class FileSystemServiceKonfigurationsEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileSystemServiceKonfigurationsEditor));
            this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnBrowseUsers = new System.Windows.Forms.Button();
            this.btnBrowseCertificates = new System.Windows.Forms.Button();
            this.btnImportCert = new System.Windows.Forms.Button();
            this.txtSignServiceURL = new System.Windows.Forms.TextBox();
            this.txtArchiveServiceURL = new System.Windows.Forms.TextBox();
            this.txtUserName = new System.Windows.Forms.MaskedTextBox();
            this.txtCertificate = new System.Windows.Forms.MaskedTextBox();
            this.From = new System.Windows.Forms.MaskedTextBox();
            this.to = new System.Windows.Forms.MaskedTextBox();
            this.On = new System.Windows.Forms.ComboBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.PollingIntervall = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeOut = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputDir = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputDirSelector = new System.Windows.Forms.DataGridViewButtonColumn();
            this.OutputDir = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutPutDirSelector = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Mask = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblProfiles = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.lblServiceURL = new System.Windows.Forms.Label();
            this.lblArchiveURL = new System.Windows.Forms.Label();
            this.btnReload = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.lblto = new System.Windows.Forms.Label();
            this.txtProxy = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtProxyUser = new System.Windows.Forms.TextBox();
            this.txtProxyPassword = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.MaskedTextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // ToolTip
            // 
            this.ToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ToolTip.ToolTipTitle = "Help:";
            // 
            // btnBrowseUsers
            // 
            this.btnBrowseUsers.Location = new System.Drawing.Point(17, 19);
            this.btnBrowseUsers.Name = "btnBrowseUsers";
            this.btnBrowseUsers.Size = new System.Drawing.Size(52, 23);
            this.btnBrowseUsers.TabIndex = 4;
            this.btnBrowseUsers.Text = "&User";
            this.ToolTip.SetToolTip(this.btnBrowseUsers, "To select a user account from the list of available accounts click here.");
            this.btnBrowseUsers.UseVisualStyleBackColor = true;
            this.btnBrowseUsers.Click += new System.EventHandler(this.btnBrowseUsers_Click);
            // 
            // btnBrowseCertificates
            // 
            this.btnBrowseCertificates.Location = new System.Drawing.Point(17, 48);
            this.btnBrowseCertificates.Name = "btnBrowseCertificates";
            this.btnBrowseCertificates.Size = new System.Drawing.Size(52, 23);
            this.btnBrowseCertificates.TabIndex = 6;
            this.btnBrowseCertificates.Text = "C&ert.";
            this.ToolTip.SetToolTip(this.btnBrowseCertificates, "To select  a certificate from a list of currently available certificates click he" +
        "re. If you have no valid certificates installed you can do this by clicking \"Imp" +
        "ort\".");
            this.btnBrowseCertificates.UseVisualStyleBackColor = true;
            this.btnBrowseCertificates.Click += new System.EventHandler(this.btnBrowseCertificates_Click);
            // 
            // btnImportCert
            // 
            this.btnImportCert.Location = new System.Drawing.Point(75, 48);
            this.btnImportCert.Name = "btnImportCert";
            this.btnImportCert.Size = new System.Drawing.Size(49, 23);
            this.btnImportCert.TabIndex = 7;
            this.btnImportCert.Text = "&Import";
            this.ToolTip.SetToolTip(this.btnImportCert, "Click here if you wish to install a new SSL client certificate into the local mac" +
        "hine\'s certificate store.");
            this.btnImportCert.UseVisualStyleBackColor = true;
            this.btnImportCert.Click += new System.EventHandler(this.btnImportCert_Click);
            // 
            // txtSignServiceURL
            // 
            this.txtSignServiceURL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSignServiceURL.Location = new System.Drawing.Point(131, 76);
            this.txtSignServiceURL.Name = "txtSignServiceURL";
            this.txtSignServiceURL.Size = new System.Drawing.Size(743, 20);
            this.txtSignServiceURL.TabIndex = 23;
            this.ToolTip.SetToolTip(this.txtSignServiceURL, "Enter here the URL of the SOAP Interface of SDS. If you are not sure leave the de" +
        "fault value.");
            // 
            // txtArchiveServiceURL
            // 
            this.txtArchiveServiceURL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtArchiveServiceURL.Location = new System.Drawing.Point(131, 102);
            this.txtArchiveServiceURL.Name = "txtArchiveServiceURL";
            this.txtArchiveServiceURL.Size = new System.Drawing.Size(743, 20);
            this.txtArchiveServiceURL.TabIndex = 24;
            this.ToolTip.SetToolTip(this.txtArchiveServiceURL, "Enter here the URL of the SOAP Interface of the SDS Archive. If you are not sure" +
        " leave the default value.");
            // 
            // txtUserName
            // 
            this.txtUserName.BackColor = System.Drawing.SystemColors.Window;
            this.txtUserName.Location = new System.Drawing.Point(131, 19);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.ReadOnly = true;
            this.txtUserName.Size = new System.Drawing.Size(196, 20);
            this.txtUserName.TabIndex = 26;
            this.ToolTip.SetToolTip(this.txtUserName, "This user account\'s credentials are being used to host and run this service.");
            // 
            // txtCertificate
            // 
            this.txtCertificate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCertificate.BackColor = System.Drawing.SystemColors.Window;
            this.txtCertificate.Location = new System.Drawing.Point(131, 50);
            this.txtCertificate.Name = "txtCertificate";
            this.txtCertificate.ReadOnly = true;
            this.txtCertificate.Size = new System.Drawing.Size(743, 20);
            this.txtCertificate.TabIndex = 27;
            this.ToolTip.SetToolTip(this.txtCertificate, "This is the name of the certificate selected to be used by this service to authen" +
        "ticate against the SOAP Interface of SDS.");
            // 
            // From
            // 
            this.From.Location = new System.Drawing.Point(267, 155);
            this.From.Mask = "90:00";
            this.From.Name = "From";
            this.From.Size = new System.Drawing.Size(34, 20);
            this.From.TabIndex = 31;
            this.ToolTip.SetToolTip(this.From, "Enter the service windows start time");
            this.From.ValidatingType = typeof(System.DateTime);
            // 
            // to
            // 
            this.to.Location = new System.Drawing.Point(330, 155);
            this.to.Mask = "90:00";
            this.to.Name = "to";
            this.to.Size = new System.Drawing.Size(34, 20);
            this.to.TabIndex = 32;
            this.ToolTip.SetToolTip(this.to, "Enter the service windows end time");
            this.to.ValidatingType = typeof(System.DateTime);
            // 
            // On
            // 
            this.On.AutoCompleteCustomSource.AddRange(new string[] {
            "Monday",
            "Tuesday",
            "Wednesday",
            "Thursday",
            "Friday",
            "Saturday",
            "Sunday"});
            this.On.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.On.FormattingEnabled = true;
            this.On.Items.AddRange(new object[] {
            "Monday",
            "Tuesday",
            "Wednesday",
            "Thursday",
            "Friday",
            "Saturday",
            "Sunday"});
            this.On.Location = new System.Drawing.Point(131, 154);
            this.On.Name = "On";
            this.On.Size = new System.Drawing.Size(121, 21);
            this.On.TabIndex = 34;
            this.ToolTip.SetToolTip(this.On, "Select the day of the week when the service window is on");
            // 
            // dataGridView1
            // 
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.Type,
            this.PollingIntervall,
            this.TimeOut,
            this.InputDir,
            this.InputDirSelector,
            this.OutputDir,
            this.OutPutDirSelector,
            this.Mask});
            this.dataGridView1.Location = new System.Drawing.Point(18, 201);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(857, 155);
            this.dataGridView1.TabIndex = 16;
            // 
            // ID
            // 
            this.ID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.ToolTipText = "Unique Identifier for this configuration. ";
            this.ID.Width = 43;
            // 
            // Type
            // 
            this.Type.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Type.HeaderText = "Type";
            this.Type.MaxDropDownItems = 100;
            this.Type.Name = "Type";
            this.Type.ToolTipText = resources.GetString("Type.ToolTipText");
            this.Type.Width = 38;
            // 
            // PollingIntervall
            // 
            this.PollingIntervall.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.PollingIntervall.HeaderText = "Polling";
            this.PollingIntervall.Name = "PollingIntervall";
            this.PollingIntervall.ToolTipText = "This service will poll the Inputdirectory every so many seconds for new fiels to" +
    " process. ";
            this.PollingIntervall.Width = 63;
            // 
            // TimeOut
            // 
            this.TimeOut.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.TimeOut.HeaderText = "TimeOut";
            this.TimeOut.Name = "TimeOut";
            this.TimeOut.ToolTipText = "After this period of seconds the service will report a job to have failed if unti" +
    "l then the results could not be retrieved from SDS.";
            this.TimeOut.Width = 72;
            // 
            // InputDir
            // 
            this.InputDir.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.InputDir.HeaderText = "InputDir";
            this.InputDir.MinimumWidth = 55;
            this.InputDir.Name = "InputDir";
            this.InputDir.ToolTipText = "Directory to be polled for files to be processed by this service. The service\'s i" +
    "dentity needs to have full control permissions on that path.";
            // 
            // InputDirSelector
            // 
            this.InputDirSelector.HeaderText = "";
            this.InputDirSelector.Name = "InputDirSelector";
            this.InputDirSelector.Text = "...";
            this.InputDirSelector.ToolTipText = "Click this button so select an input path from a folder dialog.";
            this.InputDirSelector.Width = 25;
            // 
            // OutputDir
            // 
            this.OutputDir.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.OutputDir.HeaderText = "OutputDir";
            this.OutputDir.MinimumWidth = 55;
            this.OutputDir.Name = "OutputDir";
            this.OutputDir.ToolTipText = "Directory in which this service will write jobs\' results. The service\'s identity" +
    " needs to have full control permissions on that path.";
            // 
            // OutPutDirSelector
            // 
            this.OutPutDirSelector.HeaderText = "";
            this.OutPutDirSelector.Name = "OutPutDirSelector";
            this.OutPutDirSelector.ToolTipText = "Click this button so select an output path from a folder dialog.";
            this.OutPutDirSelector.Width = 25;
            // 
            // Mask
            // 
            this.Mask.HeaderText = "FileMask";
            this.Mask.Name = "Mask";
            this.Mask.Width = 63;
            // 
            // lblProfiles
            // 
            this.lblProfiles.AutoSize = true;
            this.lblProfiles.Location = new System.Drawing.Point(16, 178);
            this.lblProfiles.Name = "lblProfiles";
            this.lblProfiles.Size = new System.Drawing.Size(44, 13);
            this.lblProfiles.TabIndex = 17;
            this.lblProfiles.Text = "Profiles:";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(799, 371);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(718, 371);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 19;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Location = new System.Drawing.Point(637, 371);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 20;
            this.btnApply.Text = "&Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // lblServiceURL
            // 
            this.lblServiceURL.AutoSize = true;
            this.lblServiceURL.Location = new System.Drawing.Point(16, 83);
            this.lblServiceURL.Name = "lblServiceURL";
            this.lblServiceURL.Size = new System.Drawing.Size(95, 13);
            this.lblServiceURL.TabIndex = 21;
            this.lblServiceURL.Text = "Sign Service URL:";
            // 
            // lblArchiveURL
            // 
            this.lblArchiveURL.AutoSize = true;
            this.lblArchiveURL.Location = new System.Drawing.Point(16, 109);
            this.lblArchiveURL.Name = "lblArchiveURL";
            this.lblArchiveURL.Size = new System.Drawing.Size(110, 13);
            this.lblArchiveURL.TabIndex = 22;
            this.lblArchiveURL.Text = "Archive Service URL:";
            // 
            // btnReload
            // 
            this.btnReload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReload.Location = new System.Drawing.Point(556, 371);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(75, 23);
            this.btnReload.TabIndex = 25;
            this.btnReload.Text = "&Reload";
            this.btnReload.UseVisualStyleBackColor = true;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 157);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 13);
            this.label1.TabIndex = 28;
            this.label1.Text = "ServiceWindow:";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // lblto
            // 
            this.lblto.AutoSize = true;
            this.lblto.Location = new System.Drawing.Point(308, 158);
            this.lblto.Name = "lblto";
            this.lblto.Size = new System.Drawing.Size(16, 13);
            this.lblto.TabIndex = 33;
            this.lblto.Tag = "";
            this.lblto.Text = "to";
            // 
            // txtProxy
            // 
            this.txtProxy.Location = new System.Drawing.Point(131, 128);
            this.txtProxy.Name = "txtProxy";
            this.txtProxy.Size = new System.Drawing.Size(233, 20);
            this.txtProxy.TabIndex = 36;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(370, 132);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 13);
            this.label3.TabIndex = 38;
            this.label3.Text = "Port:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(583, 131);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 13);
            this.label4.TabIndex = 40;
            this.label4.Text = "User:";
            // 
            // txtProxyUser
            // 
            this.txtProxyUser.Enabled = false;
            this.txtProxyUser.Location = new System.Drawing.Point(621, 128);
            this.txtProxyUser.Name = "txtProxyUser";
            this.txtProxyUser.Size = new System.Drawing.Size(112, 20);
            this.txtProxyUser.TabIndex = 41;
            // 
            // txtProxyPassword
            // 
            this.txtProxyPassword.Enabled = false;
            this.txtProxyPassword.Location = new System.Drawing.Point(801, 129);
            this.txtProxyPassword.Name = "txtProxyPassword";
            this.txtProxyPassword.Size = new System.Drawing.Size(73, 20);
            this.txtProxyPassword.TabIndex = 43;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(739, 132);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 13);
            this.label5.TabIndex = 42;
            this.label5.Text = "Password:";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(405, 129);
            this.txtPort.Mask = "0000";
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(30, 20);
            this.txtPort.TabIndex = 45;
            this.txtPort.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.txtPort_MaskInputRejected);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(441, 131);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox1.Size = new System.Drawing.Size(128, 17);
            this.checkBox1.TabIndex = 46;
            this.checkBox1.Text = "use Service\'s identity:";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Checked = true;
            this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox2.Location = new System.Drawing.Point(14, 132);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox2.Size = new System.Drawing.Size(55, 17);
            this.checkBox2.TabIndex = 47;
            this.checkBox2.Text = "Proxy:";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // FileSystemServiceKonfigurationsEditor
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(892, 418);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.txtProxyPassword);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtProxyUser);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtProxy);
            this.Controls.Add(this.On);
            this.Controls.Add(this.lblto);
            this.Controls.Add(this.to);
            this.Controls.Add(this.From);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCertificate);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.btnReload);
            this.Controls.Add(this.txtArchiveServiceURL);
            this.Controls.Add(this.txtSignServiceURL);
            this.Controls.Add(this.lblArchiveURL);
            this.Controls.Add(this.lblServiceURL);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblProfiles);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btnImportCert);
            this.Controls.Add(this.btnBrowseCertificates);
            this.Controls.Add(this.btnBrowseUsers);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(900, 445);
            this.Name = "FileSystemServiceKonfigurationsEditor";
            this.Text = "Konfigurationseditor für TORTARIO.FileSystemService";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolTip ToolTip;
        private System.Windows.Forms.Button btnBrowseUsers;
        private System.Windows.Forms.Button btnBrowseCertificates;
        private System.Windows.Forms.Button btnImportCert;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label lblProfiles;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Label lblServiceURL;
        private System.Windows.Forms.Label lblArchiveURL;
        private System.Windows.Forms.TextBox txtSignServiceURL;
        private System.Windows.Forms.TextBox txtArchiveServiceURL;
        private System.Windows.Forms.Button btnReload;
        private System.Windows.Forms.MaskedTextBox txtUserName;
        private System.Windows.Forms.MaskedTextBox txtCertificate;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewComboBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn PollingIntervall;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeOut;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputDir;
        private System.Windows.Forms.DataGridViewButtonColumn InputDirSelector;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutputDir;
        private System.Windows.Forms.DataGridViewButtonColumn OutPutDirSelector;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mask;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MaskedTextBox From;
        private System.Windows.Forms.MaskedTextBox to;
        private System.Windows.Forms.Label lblto;
        private System.Windows.Forms.ComboBox On;
        private System.Windows.Forms.TextBox txtProxy;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtProxyUser;
        private System.Windows.Forms.TextBox txtProxyPassword;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.MaskedTextBox txtPort;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
    }
}
