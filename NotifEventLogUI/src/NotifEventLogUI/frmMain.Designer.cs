namespace NotifEventLogUI
{
    partial class frmMain
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.tabNotifEventLog = new System.Windows.Forms.TabControl();
            this.tbpSMTP = new System.Windows.Forms.TabPage();
            this.btnTestSend = new System.Windows.Forms.Button();
            this.chkSsl = new System.Windows.Forms.CheckBox();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.txtFromAddDisplay = new System.Windows.Forms.TextBox();
            this.txtFromAddress = new System.Windows.Forms.TextBox();
            this.txtSMTPAuthPassword = new System.Windows.Forms.TextBox();
            this.txtSMTPServer = new System.Windows.Forms.TextBox();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.txtSMTPAuthUser = new System.Windows.Forms.TextBox();
            this.lblSubject = new System.Windows.Forms.Label();
            this.lblPort = new System.Windows.Forms.Label();
            this.lblFromAddDisplay = new System.Windows.Forms.Label();
            this.lblFromAddress = new System.Windows.Forms.Label();
            this.lblSMTPAuthPassword = new System.Windows.Forms.Label();
            this.lblSMTPAuthUser = new System.Windows.Forms.Label();
            this.lblSMTPServer = new System.Windows.Forms.Label();
            this.tbpSendMail = new System.Windows.Forms.TabPage();
            this.btnDeleteSendAdd = new System.Windows.Forms.Button();
            this.btnUpdateSendAdd = new System.Windows.Forms.Button();
            this.btnAddSendAdd = new System.Windows.Forms.Button();
            this.txtSendAddDisplay = new System.Windows.Forms.TextBox();
            this.txtSendAddress = new System.Windows.Forms.TextBox();
            this.lblSendAddDisplay = new System.Windows.Forms.Label();
            this.lblSendAddress = new System.Windows.Forms.Label();
            this.dgvSendList = new System.Windows.Forms.DataGridView();
            this.toAddressDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toAddDisplayDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sendListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dSSendMailSettings = new DataAccess.DSSendMailSettings();
            this.tbpFilter = new System.Windows.Forms.TabPage();
            this.dtpValue = new System.Windows.Forms.DateTimePicker();
            this.cmbValue = new System.Windows.Forms.ComboBox();
            this.btnDeleteFilter = new System.Windows.Forms.Button();
            this.btnUpdateFilter = new System.Windows.Forms.Button();
            this.btnAddFilter = new System.Windows.Forms.Button();
            this.lblValue = new System.Windows.Forms.Label();
            this.lblFilter = new System.Windows.Forms.Label();
            this.lblItem = new System.Windows.Forms.Label();
            this.lblANDOR = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.cmbFilter = new System.Windows.Forms.ComboBox();
            this.cmbItem = new System.Windows.Forms.ComboBox();
            this.cmbAndOr = new System.Windows.Forms.ComboBox();
            this.dgvFilter = new System.Windows.Forms.DataGridView();
            this.aNDORDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.filterDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.filterUIBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dSFilterUI = new DataAccess.DSFilterUI();
            this.tbpSendItemSelect = new System.Windows.Forms.TabPage();
            this.chkMessage = new System.Windows.Forms.CheckBox();
            this.chkEventID = new System.Windows.Forms.CheckBox();
            this.chkCategory = new System.Windows.Forms.CheckBox();
            this.chkSource = new System.Windows.Forms.CheckBox();
            this.chkUser = new System.Windows.Forms.CheckBox();
            this.chkMachineName = new System.Windows.Forms.CheckBox();
            this.chkEventType = new System.Windows.Forms.CheckBox();
            this.chkDateTime = new System.Windows.Forms.CheckBox();
            this.lblSelectSendItem = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.erpANDOR = new System.Windows.Forms.ErrorProvider(this.components);
            this.erpItem = new System.Windows.Forms.ErrorProvider(this.components);
            this.erpFilter = new System.Windows.Forms.ErrorProvider(this.components);
            this.erpValue = new System.Windows.Forms.ErrorProvider(this.components);
            this.erpSendAddress = new System.Windows.Forms.ErrorProvider(this.components);
            this.erpSendAddDisplay = new System.Windows.Forms.ErrorProvider(this.components);
            this.dSNotif = new DataAccess.DSNotif();
            this.btnDetail = new System.Windows.Forms.Button();
            this.tabNotifEventLog.SuspendLayout();
            this.tbpSMTP.SuspendLayout();
            this.tbpSendMail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSendList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sendListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSSendMailSettings)).BeginInit();
            this.tbpFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterUIBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSFilterUI)).BeginInit();
            this.tbpSendItemSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpANDOR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpSendAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpSendAddDisplay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSNotif)).BeginInit();
            this.SuspendLayout();
            // 
            // tabNotifEventLog
            // 
            this.tabNotifEventLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabNotifEventLog.Controls.Add(this.tbpSMTP);
            this.tabNotifEventLog.Controls.Add(this.tbpSendMail);
            this.tabNotifEventLog.Controls.Add(this.tbpFilter);
            this.tabNotifEventLog.Controls.Add(this.tbpSendItemSelect);
            this.tabNotifEventLog.Location = new System.Drawing.Point(3, 12);
            this.tabNotifEventLog.Name = "tabNotifEventLog";
            this.tabNotifEventLog.SelectedIndex = 0;
            this.tabNotifEventLog.Size = new System.Drawing.Size(474, 302);
            this.tabNotifEventLog.TabIndex = 0;
            // 
            // tbpSMTP
            // 
            this.tbpSMTP.Controls.Add(this.btnTestSend);
            this.tbpSMTP.Controls.Add(this.chkSsl);
            this.tbpSMTP.Controls.Add(this.txtSubject);
            this.tbpSMTP.Controls.Add(this.txtFromAddDisplay);
            this.tbpSMTP.Controls.Add(this.txtFromAddress);
            this.tbpSMTP.Controls.Add(this.txtSMTPAuthPassword);
            this.tbpSMTP.Controls.Add(this.txtSMTPServer);
            this.tbpSMTP.Controls.Add(this.txtPort);
            this.tbpSMTP.Controls.Add(this.txtSMTPAuthUser);
            this.tbpSMTP.Controls.Add(this.lblSubject);
            this.tbpSMTP.Controls.Add(this.lblPort);
            this.tbpSMTP.Controls.Add(this.lblFromAddDisplay);
            this.tbpSMTP.Controls.Add(this.lblFromAddress);
            this.tbpSMTP.Controls.Add(this.lblSMTPAuthPassword);
            this.tbpSMTP.Controls.Add(this.lblSMTPAuthUser);
            this.tbpSMTP.Controls.Add(this.lblSMTPServer);
            this.tbpSMTP.Location = new System.Drawing.Point(4, 22);
            this.tbpSMTP.Name = "tbpSMTP";
            this.tbpSMTP.Padding = new System.Windows.Forms.Padding(3);
            this.tbpSMTP.Size = new System.Drawing.Size(466, 276);
            this.tbpSMTP.TabIndex = 0;
            this.tbpSMTP.Text = "メールサーバー設定";
            this.tbpSMTP.UseVisualStyleBackColor = true;
            // 
            // btnTestSend
            // 
            this.btnTestSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTestSend.Location = new System.Drawing.Point(327, 247);
            this.btnTestSend.Name = "btnTestSend";
            this.btnTestSend.Size = new System.Drawing.Size(123, 23);
            this.btnTestSend.TabIndex = 15;
            this.btnTestSend.Text = "メールテスト送信";
            this.btnTestSend.UseVisualStyleBackColor = true;
            this.btnTestSend.Click += new System.EventHandler(this.btnTestSend_Click);
            // 
            // chkSsl
            // 
            this.chkSsl.AutoSize = true;
            this.chkSsl.Location = new System.Drawing.Point(251, 45);
            this.chkSsl.Name = "chkSsl";
            this.chkSsl.Size = new System.Drawing.Size(138, 16);
            this.chkSsl.TabIndex = 2;
            this.chkSsl.Text = "SSLを使用して接続する";
            this.chkSsl.UseVisualStyleBackColor = true;
            // 
            // txtSubject
            // 
            this.txtSubject.Location = new System.Drawing.Point(145, 208);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(305, 19);
            this.txtSubject.TabIndex = 7;
            // 
            // txtFromAddDisplay
            // 
            this.txtFromAddDisplay.Location = new System.Drawing.Point(145, 175);
            this.txtFromAddDisplay.Name = "txtFromAddDisplay";
            this.txtFromAddDisplay.Size = new System.Drawing.Size(244, 19);
            this.txtFromAddDisplay.TabIndex = 6;
            // 
            // txtFromAddress
            // 
            this.txtFromAddress.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtFromAddress.Location = new System.Drawing.Point(145, 142);
            this.txtFromAddress.Name = "txtFromAddress";
            this.txtFromAddress.Size = new System.Drawing.Size(244, 19);
            this.txtFromAddress.TabIndex = 5;
            // 
            // txtSMTPAuthPassword
            // 
            this.txtSMTPAuthPassword.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtSMTPAuthPassword.Location = new System.Drawing.Point(145, 109);
            this.txtSMTPAuthPassword.Name = "txtSMTPAuthPassword";
            this.txtSMTPAuthPassword.PasswordChar = '●';
            this.txtSMTPAuthPassword.Size = new System.Drawing.Size(187, 19);
            this.txtSMTPAuthPassword.TabIndex = 4;
            // 
            // txtSMTPServer
            // 
            this.txtSMTPServer.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtSMTPServer.Location = new System.Drawing.Point(145, 10);
            this.txtSMTPServer.Name = "txtSMTPServer";
            this.txtSMTPServer.Size = new System.Drawing.Size(244, 19);
            this.txtSMTPServer.TabIndex = 0;
            // 
            // txtPort
            // 
            this.txtPort.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtPort.Location = new System.Drawing.Point(145, 43);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(47, 19);
            this.txtPort.TabIndex = 1;
            // 
            // txtSMTPAuthUser
            // 
            this.txtSMTPAuthUser.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtSMTPAuthUser.Location = new System.Drawing.Point(145, 76);
            this.txtSMTPAuthUser.Name = "txtSMTPAuthUser";
            this.txtSMTPAuthUser.Size = new System.Drawing.Size(187, 19);
            this.txtSMTPAuthUser.TabIndex = 3;
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new System.Drawing.Point(16, 211);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(29, 12);
            this.lblSubject.TabIndex = 14;
            this.lblSubject.Text = "件名";
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(16, 46);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(57, 12);
            this.lblPort.TabIndex = 9;
            this.lblPort.Text = "ポート番号";
            // 
            // lblFromAddDisplay
            // 
            this.lblFromAddDisplay.AutoSize = true;
            this.lblFromAddDisplay.Location = new System.Drawing.Point(16, 178);
            this.lblFromAddDisplay.Name = "lblFromAddDisplay";
            this.lblFromAddDisplay.Size = new System.Drawing.Size(123, 12);
            this.lblFromAddDisplay.TabIndex = 13;
            this.lblFromAddDisplay.Text = "送信者アドレスの表示名";
            // 
            // lblFromAddress
            // 
            this.lblFromAddress.AutoSize = true;
            this.lblFromAddress.Location = new System.Drawing.Point(16, 145);
            this.lblFromAddress.Name = "lblFromAddress";
            this.lblFromAddress.Size = new System.Drawing.Size(77, 12);
            this.lblFromAddress.TabIndex = 12;
            this.lblFromAddress.Text = "送信者アドレス";
            // 
            // lblSMTPAuthPassword
            // 
            this.lblSMTPAuthPassword.AutoSize = true;
            this.lblSMTPAuthPassword.Location = new System.Drawing.Point(16, 112);
            this.lblSMTPAuthPassword.Name = "lblSMTPAuthPassword";
            this.lblSMTPAuthPassword.Size = new System.Drawing.Size(106, 12);
            this.lblSMTPAuthPassword.TabIndex = 11;
            this.lblSMTPAuthPassword.Text = "SMTP認証パスワード";
            // 
            // lblSMTPAuthUser
            // 
            this.lblSMTPAuthUser.AutoSize = true;
            this.lblSMTPAuthUser.Location = new System.Drawing.Point(16, 79);
            this.lblSMTPAuthUser.Name = "lblSMTPAuthUser";
            this.lblSMTPAuthUser.Size = new System.Drawing.Size(99, 12);
            this.lblSMTPAuthUser.TabIndex = 10;
            this.lblSMTPAuthUser.Text = "SMTP認証ユーザー";
            // 
            // lblSMTPServer
            // 
            this.lblSMTPServer.AutoSize = true;
            this.lblSMTPServer.Location = new System.Drawing.Point(16, 13);
            this.lblSMTPServer.Name = "lblSMTPServer";
            this.lblSMTPServer.Size = new System.Drawing.Size(75, 12);
            this.lblSMTPServer.TabIndex = 8;
            this.lblSMTPServer.Text = "SMTPサーバー";
            // 
            // tbpSendMail
            // 
            this.tbpSendMail.Controls.Add(this.btnDeleteSendAdd);
            this.tbpSendMail.Controls.Add(this.btnUpdateSendAdd);
            this.tbpSendMail.Controls.Add(this.btnAddSendAdd);
            this.tbpSendMail.Controls.Add(this.txtSendAddDisplay);
            this.tbpSendMail.Controls.Add(this.txtSendAddress);
            this.tbpSendMail.Controls.Add(this.lblSendAddDisplay);
            this.tbpSendMail.Controls.Add(this.lblSendAddress);
            this.tbpSendMail.Controls.Add(this.dgvSendList);
            this.tbpSendMail.Location = new System.Drawing.Point(4, 22);
            this.tbpSendMail.Name = "tbpSendMail";
            this.tbpSendMail.Padding = new System.Windows.Forms.Padding(3);
            this.tbpSendMail.Size = new System.Drawing.Size(466, 276);
            this.tbpSendMail.TabIndex = 1;
            this.tbpSendMail.Text = "送信先設定";
            this.tbpSendMail.UseVisualStyleBackColor = true;
            // 
            // btnDeleteSendAdd
            // 
            this.btnDeleteSendAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteSendAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDeleteSendAdd.Location = new System.Drawing.Point(386, 45);
            this.btnDeleteSendAdd.Name = "btnDeleteSendAdd";
            this.btnDeleteSendAdd.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteSendAdd.TabIndex = 4;
            this.btnDeleteSendAdd.Text = "削除";
            this.btnDeleteSendAdd.UseVisualStyleBackColor = true;
            this.btnDeleteSendAdd.Click += new System.EventHandler(this.btnDeleteSendAdd_Click);
            // 
            // btnUpdateSendAdd
            // 
            this.btnUpdateSendAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdateSendAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnUpdateSendAdd.Location = new System.Drawing.Point(305, 45);
            this.btnUpdateSendAdd.Name = "btnUpdateSendAdd";
            this.btnUpdateSendAdd.Size = new System.Drawing.Size(75, 23);
            this.btnUpdateSendAdd.TabIndex = 3;
            this.btnUpdateSendAdd.Text = "更新";
            this.btnUpdateSendAdd.UseVisualStyleBackColor = true;
            this.btnUpdateSendAdd.Click += new System.EventHandler(this.btnUpdateSendAdd_Click);
            // 
            // btnAddSendAdd
            // 
            this.btnAddSendAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddSendAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnAddSendAdd.Location = new System.Drawing.Point(224, 45);
            this.btnAddSendAdd.Name = "btnAddSendAdd";
            this.btnAddSendAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAddSendAdd.TabIndex = 2;
            this.btnAddSendAdd.Text = "追加";
            this.btnAddSendAdd.UseVisualStyleBackColor = true;
            this.btnAddSendAdd.Click += new System.EventHandler(this.btnAddSendAdd_Click);
            // 
            // txtSendAddDisplay
            // 
            this.txtSendAddDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSendAddDisplay.Location = new System.Drawing.Point(240, 20);
            this.txtSendAddDisplay.Name = "txtSendAddDisplay";
            this.txtSendAddDisplay.Size = new System.Drawing.Size(220, 19);
            this.txtSendAddDisplay.TabIndex = 1;
            // 
            // txtSendAddress
            // 
            this.txtSendAddress.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtSendAddress.Location = new System.Drawing.Point(15, 20);
            this.txtSendAddress.Name = "txtSendAddress";
            this.txtSendAddress.Size = new System.Drawing.Size(219, 19);
            this.txtSendAddress.TabIndex = 0;
            // 
            // lblSendAddDisplay
            // 
            this.lblSendAddDisplay.AutoSize = true;
            this.lblSendAddDisplay.Location = new System.Drawing.Point(238, 5);
            this.lblSendAddDisplay.Name = "lblSendAddDisplay";
            this.lblSendAddDisplay.Size = new System.Drawing.Size(113, 12);
            this.lblSendAddDisplay.TabIndex = 2;
            this.lblSendAddDisplay.Text = "送信先アドレス表示名";
            // 
            // lblSendAddress
            // 
            this.lblSendAddress.AutoSize = true;
            this.lblSendAddress.Location = new System.Drawing.Point(13, 5);
            this.lblSendAddress.Name = "lblSendAddress";
            this.lblSendAddress.Size = new System.Drawing.Size(77, 12);
            this.lblSendAddress.TabIndex = 1;
            this.lblSendAddress.Text = "送信先アドレス";
            // 
            // dgvSendList
            // 
            this.dgvSendList.AllowUserToAddRows = false;
            this.dgvSendList.AllowUserToDeleteRows = false;
            this.dgvSendList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSendList.AutoGenerateColumns = false;
            this.dgvSendList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSendList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.toAddressDataGridViewTextBoxColumn,
            this.toAddDisplayDataGridViewTextBoxColumn});
            this.dgvSendList.DataSource = this.sendListBindingSource;
            this.dgvSendList.Location = new System.Drawing.Point(6, 74);
            this.dgvSendList.Name = "dgvSendList";
            this.dgvSendList.ReadOnly = true;
            this.dgvSendList.RowTemplate.Height = 21;
            this.dgvSendList.Size = new System.Drawing.Size(454, 197);
            this.dgvSendList.TabIndex = 5;
            this.dgvSendList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSendList_CellClick);
            // 
            // toAddressDataGridViewTextBoxColumn
            // 
            this.toAddressDataGridViewTextBoxColumn.DataPropertyName = "ToAddress";
            this.toAddressDataGridViewTextBoxColumn.HeaderText = "送信先メールアドレス";
            this.toAddressDataGridViewTextBoxColumn.Name = "toAddressDataGridViewTextBoxColumn";
            this.toAddressDataGridViewTextBoxColumn.ReadOnly = true;
            this.toAddressDataGridViewTextBoxColumn.Width = 185;
            // 
            // toAddDisplayDataGridViewTextBoxColumn
            // 
            this.toAddDisplayDataGridViewTextBoxColumn.DataPropertyName = "ToAddDisplay";
            this.toAddDisplayDataGridViewTextBoxColumn.HeaderText = "送信先メールアドレス表示名";
            this.toAddDisplayDataGridViewTextBoxColumn.Name = "toAddDisplayDataGridViewTextBoxColumn";
            this.toAddDisplayDataGridViewTextBoxColumn.ReadOnly = true;
            this.toAddDisplayDataGridViewTextBoxColumn.Width = 185;
            // 
            // sendListBindingSource
            // 
            this.sendListBindingSource.DataMember = "SendList";
            this.sendListBindingSource.DataSource = this.dSSendMailSettings;
            // 
            // dSSendMailSettings
            // 
            this.dSSendMailSettings.DataSetName = "DSSendMailSettings";
            this.dSSendMailSettings.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tbpFilter
            // 
            this.tbpFilter.Controls.Add(this.btnDetail);
            this.tbpFilter.Controls.Add(this.dtpValue);
            this.tbpFilter.Controls.Add(this.cmbValue);
            this.tbpFilter.Controls.Add(this.btnDeleteFilter);
            this.tbpFilter.Controls.Add(this.btnUpdateFilter);
            this.tbpFilter.Controls.Add(this.btnAddFilter);
            this.tbpFilter.Controls.Add(this.lblValue);
            this.tbpFilter.Controls.Add(this.lblFilter);
            this.tbpFilter.Controls.Add(this.lblItem);
            this.tbpFilter.Controls.Add(this.lblANDOR);
            this.tbpFilter.Controls.Add(this.txtValue);
            this.tbpFilter.Controls.Add(this.cmbFilter);
            this.tbpFilter.Controls.Add(this.cmbItem);
            this.tbpFilter.Controls.Add(this.cmbAndOr);
            this.tbpFilter.Controls.Add(this.dgvFilter);
            this.tbpFilter.Location = new System.Drawing.Point(4, 22);
            this.tbpFilter.Name = "tbpFilter";
            this.tbpFilter.Padding = new System.Windows.Forms.Padding(3);
            this.tbpFilter.Size = new System.Drawing.Size(466, 276);
            this.tbpFilter.TabIndex = 2;
            this.tbpFilter.Text = "フィルター";
            this.tbpFilter.UseVisualStyleBackColor = true;
            // 
            // dtpValue
            // 
            this.dtpValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpValue.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.dtpValue.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpValue.Location = new System.Drawing.Point(281, 23);
            this.dtpValue.Name = "dtpValue";
            this.dtpValue.Size = new System.Drawing.Size(179, 19);
            this.dtpValue.TabIndex = 5;
            this.dtpValue.Visible = false;
            // 
            // cmbValue
            // 
            this.cmbValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbValue.FormattingEnabled = true;
            this.cmbValue.Location = new System.Drawing.Point(281, 21);
            this.cmbValue.Name = "cmbValue";
            this.cmbValue.Size = new System.Drawing.Size(179, 20);
            this.cmbValue.TabIndex = 4;
            this.cmbValue.Visible = false;
            // 
            // btnDeleteFilter
            // 
            this.btnDeleteFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteFilter.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDeleteFilter.Location = new System.Drawing.Point(385, 47);
            this.btnDeleteFilter.Name = "btnDeleteFilter";
            this.btnDeleteFilter.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteFilter.TabIndex = 8;
            this.btnDeleteFilter.Text = "条件削除";
            this.btnDeleteFilter.UseVisualStyleBackColor = true;
            this.btnDeleteFilter.Click += new System.EventHandler(this.btnDeleteFilter_Click);
            // 
            // btnUpdateFilter
            // 
            this.btnUpdateFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdateFilter.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnUpdateFilter.Location = new System.Drawing.Point(304, 47);
            this.btnUpdateFilter.Name = "btnUpdateFilter";
            this.btnUpdateFilter.Size = new System.Drawing.Size(75, 23);
            this.btnUpdateFilter.TabIndex = 7;
            this.btnUpdateFilter.Text = "条件更新";
            this.btnUpdateFilter.UseVisualStyleBackColor = true;
            this.btnUpdateFilter.Click += new System.EventHandler(this.btnUpdateFilter_Click);
            // 
            // btnAddFilter
            // 
            this.btnAddFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddFilter.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnAddFilter.Location = new System.Drawing.Point(223, 48);
            this.btnAddFilter.Name = "btnAddFilter";
            this.btnAddFilter.Size = new System.Drawing.Size(75, 23);
            this.btnAddFilter.TabIndex = 6;
            this.btnAddFilter.Text = "条件追加";
            this.btnAddFilter.UseVisualStyleBackColor = true;
            this.btnAddFilter.Click += new System.EventHandler(this.btnAddFilter_Click);
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Location = new System.Drawing.Point(279, 7);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(17, 12);
            this.lblValue.TabIndex = 13;
            this.lblValue.Text = "値";
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = true;
            this.lblFilter.Location = new System.Drawing.Point(201, 7);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(29, 12);
            this.lblFilter.TabIndex = 12;
            this.lblFilter.Text = "条件";
            // 
            // lblItem
            // 
            this.lblItem.AutoSize = true;
            this.lblItem.Location = new System.Drawing.Point(71, 7);
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size(29, 12);
            this.lblItem.TabIndex = 11;
            this.lblItem.Text = "項目";
            // 
            // lblANDOR
            // 
            this.lblANDOR.AutoSize = true;
            this.lblANDOR.Location = new System.Drawing.Point(7, 7);
            this.lblANDOR.Name = "lblANDOR";
            this.lblANDOR.Size = new System.Drawing.Size(51, 12);
            this.lblANDOR.TabIndex = 10;
            this.lblANDOR.Text = "AND/OR";
            // 
            // txtValue
            // 
            this.txtValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValue.Location = new System.Drawing.Point(281, 22);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(179, 19);
            this.txtValue.TabIndex = 3;
            // 
            // cmbFilter
            // 
            this.cmbFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFilter.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbFilter.FormattingEnabled = true;
            this.cmbFilter.Location = new System.Drawing.Point(203, 22);
            this.cmbFilter.Name = "cmbFilter";
            this.cmbFilter.Size = new System.Drawing.Size(72, 20);
            this.cmbFilter.TabIndex = 2;
            this.cmbFilter.SelectedIndexChanged += new System.EventHandler(this.cmbFilter_SelectedIndexChanged);
            // 
            // cmbItem
            // 
            this.cmbItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbItem.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbItem.FormattingEnabled = true;
            this.cmbItem.Location = new System.Drawing.Point(73, 22);
            this.cmbItem.Name = "cmbItem";
            this.cmbItem.Size = new System.Drawing.Size(124, 20);
            this.cmbItem.TabIndex = 1;
            this.cmbItem.SelectedIndexChanged += new System.EventHandler(this.cmbItem_SelectedIndexChanged);
            // 
            // cmbAndOr
            // 
            this.cmbAndOr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAndOr.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbAndOr.FormattingEnabled = true;
            this.cmbAndOr.Location = new System.Drawing.Point(6, 22);
            this.cmbAndOr.Name = "cmbAndOr";
            this.cmbAndOr.Size = new System.Drawing.Size(61, 20);
            this.cmbAndOr.TabIndex = 0;
            this.cmbAndOr.SelectedIndexChanged += new System.EventHandler(this.cmbAndOr_SelectedIndexChanged);
            // 
            // dgvFilter
            // 
            this.dgvFilter.AllowUserToAddRows = false;
            this.dgvFilter.AllowUserToDeleteRows = false;
            this.dgvFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvFilter.AutoGenerateColumns = false;
            this.dgvFilter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFilter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.aNDORDataGridViewTextBoxColumn,
            this.itemDataGridViewTextBoxColumn,
            this.filterDataGridViewTextBoxColumn,
            this.valueDataGridViewTextBoxColumn});
            this.dgvFilter.DataSource = this.filterUIBindingSource;
            this.dgvFilter.Location = new System.Drawing.Point(6, 77);
            this.dgvFilter.Name = "dgvFilter";
            this.dgvFilter.ReadOnly = true;
            this.dgvFilter.RowTemplate.Height = 21;
            this.dgvFilter.Size = new System.Drawing.Size(454, 184);
            this.dgvFilter.TabIndex = 9;
            this.dgvFilter.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFilter_CellClick);
            // 
            // aNDORDataGridViewTextBoxColumn
            // 
            this.aNDORDataGridViewTextBoxColumn.DataPropertyName = "ANDOR";
            this.aNDORDataGridViewTextBoxColumn.HeaderText = "ANDOR";
            this.aNDORDataGridViewTextBoxColumn.Name = "aNDORDataGridViewTextBoxColumn";
            this.aNDORDataGridViewTextBoxColumn.ReadOnly = true;
            this.aNDORDataGridViewTextBoxColumn.Width = 50;
            // 
            // itemDataGridViewTextBoxColumn
            // 
            this.itemDataGridViewTextBoxColumn.DataPropertyName = "Item";
            this.itemDataGridViewTextBoxColumn.HeaderText = "項目";
            this.itemDataGridViewTextBoxColumn.Name = "itemDataGridViewTextBoxColumn";
            this.itemDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // filterDataGridViewTextBoxColumn
            // 
            this.filterDataGridViewTextBoxColumn.DataPropertyName = "Filter";
            this.filterDataGridViewTextBoxColumn.HeaderText = "フィルター";
            this.filterDataGridViewTextBoxColumn.Name = "filterDataGridViewTextBoxColumn";
            this.filterDataGridViewTextBoxColumn.ReadOnly = true;
            this.filterDataGridViewTextBoxColumn.Width = 80;
            // 
            // valueDataGridViewTextBoxColumn
            // 
            this.valueDataGridViewTextBoxColumn.DataPropertyName = "Value";
            this.valueDataGridViewTextBoxColumn.HeaderText = "値";
            this.valueDataGridViewTextBoxColumn.Name = "valueDataGridViewTextBoxColumn";
            this.valueDataGridViewTextBoxColumn.ReadOnly = true;
            this.valueDataGridViewTextBoxColumn.Width = 150;
            // 
            // filterUIBindingSource
            // 
            this.filterUIBindingSource.DataMember = "FilterUI";
            this.filterUIBindingSource.DataSource = this.dSFilterUI;
            // 
            // dSFilterUI
            // 
            this.dSFilterUI.DataSetName = "DSFilterUI";
            this.dSFilterUI.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tbpSendItemSelect
            // 
            this.tbpSendItemSelect.Controls.Add(this.chkMessage);
            this.tbpSendItemSelect.Controls.Add(this.chkEventID);
            this.tbpSendItemSelect.Controls.Add(this.chkCategory);
            this.tbpSendItemSelect.Controls.Add(this.chkSource);
            this.tbpSendItemSelect.Controls.Add(this.chkUser);
            this.tbpSendItemSelect.Controls.Add(this.chkMachineName);
            this.tbpSendItemSelect.Controls.Add(this.chkEventType);
            this.tbpSendItemSelect.Controls.Add(this.chkDateTime);
            this.tbpSendItemSelect.Controls.Add(this.lblSelectSendItem);
            this.tbpSendItemSelect.Location = new System.Drawing.Point(4, 22);
            this.tbpSendItemSelect.Name = "tbpSendItemSelect";
            this.tbpSendItemSelect.Padding = new System.Windows.Forms.Padding(3);
            this.tbpSendItemSelect.Size = new System.Drawing.Size(466, 276);
            this.tbpSendItemSelect.TabIndex = 3;
            this.tbpSendItemSelect.Text = "配信項目選択";
            this.tbpSendItemSelect.UseVisualStyleBackColor = true;
            // 
            // chkMessage
            // 
            this.chkMessage.AutoSize = true;
            this.chkMessage.Location = new System.Drawing.Point(28, 191);
            this.chkMessage.Name = "chkMessage";
            this.chkMessage.Size = new System.Drawing.Size(69, 16);
            this.chkMessage.TabIndex = 8;
            this.chkMessage.Text = "メッセージ";
            this.chkMessage.UseVisualStyleBackColor = true;
            // 
            // chkEventID
            // 
            this.chkEventID.AutoSize = true;
            this.chkEventID.Location = new System.Drawing.Point(28, 169);
            this.chkEventID.Name = "chkEventID";
            this.chkEventID.Size = new System.Drawing.Size(71, 16);
            this.chkEventID.TabIndex = 7;
            this.chkEventID.Text = "イベントID";
            this.chkEventID.UseVisualStyleBackColor = true;
            // 
            // chkCategory
            // 
            this.chkCategory.AutoSize = true;
            this.chkCategory.Location = new System.Drawing.Point(28, 147);
            this.chkCategory.Name = "chkCategory";
            this.chkCategory.Size = new System.Drawing.Size(68, 16);
            this.chkCategory.TabIndex = 6;
            this.chkCategory.Text = "カテゴリー";
            this.chkCategory.UseVisualStyleBackColor = true;
            // 
            // chkSource
            // 
            this.chkSource.AutoSize = true;
            this.chkSource.Location = new System.Drawing.Point(28, 125);
            this.chkSource.Name = "chkSource";
            this.chkSource.Size = new System.Drawing.Size(52, 16);
            this.chkSource.TabIndex = 5;
            this.chkSource.Text = "ソース";
            this.chkSource.UseVisualStyleBackColor = true;
            // 
            // chkUser
            // 
            this.chkUser.AutoSize = true;
            this.chkUser.Location = new System.Drawing.Point(28, 103);
            this.chkUser.Name = "chkUser";
            this.chkUser.Size = new System.Drawing.Size(64, 16);
            this.chkUser.TabIndex = 4;
            this.chkUser.Text = "ユーザー";
            this.chkUser.UseVisualStyleBackColor = true;
            // 
            // chkMachineName
            // 
            this.chkMachineName.AutoSize = true;
            this.chkMachineName.Location = new System.Drawing.Point(28, 81);
            this.chkMachineName.Name = "chkMachineName";
            this.chkMachineName.Size = new System.Drawing.Size(76, 16);
            this.chkMachineName.TabIndex = 3;
            this.chkMachineName.Text = "コンピュータ";
            this.chkMachineName.UseVisualStyleBackColor = true;
            // 
            // chkEventType
            // 
            this.chkEventType.AutoSize = true;
            this.chkEventType.Location = new System.Drawing.Point(28, 59);
            this.chkEventType.Name = "chkEventType";
            this.chkEventType.Size = new System.Drawing.Size(329, 16);
            this.chkEventType.TabIndex = 2;
            this.chkEventType.Text = "イベントの種類（情報、警告、エラー、成功の監査、失敗の監査）";
            this.chkEventType.UseVisualStyleBackColor = true;
            // 
            // chkDateTime
            // 
            this.chkDateTime.AutoSize = true;
            this.chkDateTime.Location = new System.Drawing.Point(28, 37);
            this.chkDateTime.Name = "chkDateTime";
            this.chkDateTime.Size = new System.Drawing.Size(48, 16);
            this.chkDateTime.TabIndex = 1;
            this.chkDateTime.Text = "日時";
            this.chkDateTime.UseVisualStyleBackColor = true;
            // 
            // lblSelectSendItem
            // 
            this.lblSelectSendItem.AutoSize = true;
            this.lblSelectSendItem.Location = new System.Drawing.Point(6, 13);
            this.lblSelectSendItem.Name = "lblSelectSendItem";
            this.lblSelectSendItem.Size = new System.Drawing.Size(164, 12);
            this.lblSelectSendItem.TabIndex = 0;
            this.lblSelectSendItem.Text = "配信する項目を選択してください。";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOK.Location = new System.Drawing.Point(312, 320);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(393, 320);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // erpANDOR
            // 
            this.erpANDOR.ContainerControl = this;
            // 
            // erpItem
            // 
            this.erpItem.ContainerControl = this;
            // 
            // erpFilter
            // 
            this.erpFilter.ContainerControl = this;
            // 
            // erpValue
            // 
            this.erpValue.ContainerControl = this;
            // 
            // erpSendAddress
            // 
            this.erpSendAddress.ContainerControl = this;
            // 
            // erpSendAddDisplay
            // 
            this.erpSendAddDisplay.ContainerControl = this;
            // 
            // dSNotif
            // 
            this.dSNotif.DataSetName = "DSNotif";
            this.dSNotif.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // btnDetail
            // 
            this.btnDetail.Location = new System.Drawing.Point(6, 48);
            this.btnDetail.Name = "btnDetail";
            this.btnDetail.Size = new System.Drawing.Size(106, 23);
            this.btnDetail.TabIndex = 14;
            this.btnDetail.Text = "詳細フィルター";
            this.btnDetail.UseVisualStyleBackColor = true;
            this.btnDetail.Click += new System.EventHandler(this.btnDetail_Click);
            // 
            // frmMain
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(480, 355);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabNotifEventLog);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.Text = "NotifEventLog";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.tabNotifEventLog.ResumeLayout(false);
            this.tbpSMTP.ResumeLayout(false);
            this.tbpSMTP.PerformLayout();
            this.tbpSendMail.ResumeLayout(false);
            this.tbpSendMail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSendList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sendListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSSendMailSettings)).EndInit();
            this.tbpFilter.ResumeLayout(false);
            this.tbpFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterUIBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSFilterUI)).EndInit();
            this.tbpSendItemSelect.ResumeLayout(false);
            this.tbpSendItemSelect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpANDOR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpSendAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpSendAddDisplay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSNotif)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.TabControl tabNotifEventLog;
        private System.Windows.Forms.TabPage tbpSMTP;
        private System.Windows.Forms.TabPage tbpSendMail;
        private System.Windows.Forms.TabPage tbpFilter;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtSMTPServer;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.TextBox txtSMTPAuthUser;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.Label lblFromAddDisplay;
        private System.Windows.Forms.Label lblFromAddress;
        private System.Windows.Forms.Label lblSMTPAuthPassword;
        private System.Windows.Forms.Label lblSMTPAuthUser;
        private System.Windows.Forms.Label lblSMTPServer;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.TextBox txtFromAddDisplay;
        private System.Windows.Forms.TextBox txtFromAddress;
        private System.Windows.Forms.TextBox txtSMTPAuthPassword;
        private System.Windows.Forms.DataGridView dgvSendList;
        private System.Windows.Forms.DataGridView dgvFilter;
        private System.Windows.Forms.ComboBox cmbAndOr;
        private System.Windows.Forms.Button btnDeleteFilter;
        private System.Windows.Forms.Button btnUpdateFilter;
        private System.Windows.Forms.Button btnAddFilter;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.Label lblItem;
        private System.Windows.Forms.Label lblANDOR;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.ComboBox cmbFilter;
        private System.Windows.Forms.ComboBox cmbItem;
        private System.Windows.Forms.ComboBox cmbValue;
        private System.Windows.Forms.DateTimePicker dtpValue;
        private System.Windows.Forms.ErrorProvider erpANDOR;
        private System.Windows.Forms.ErrorProvider erpItem;
        private System.Windows.Forms.ErrorProvider erpFilter;
        private System.Windows.Forms.ErrorProvider erpValue;
        private System.Windows.Forms.Button btnDeleteSendAdd;
        private System.Windows.Forms.Button btnUpdateSendAdd;
        private System.Windows.Forms.Button btnAddSendAdd;
        private System.Windows.Forms.TextBox txtSendAddDisplay;
        private System.Windows.Forms.TextBox txtSendAddress;
        private System.Windows.Forms.Label lblSendAddDisplay;
        private System.Windows.Forms.Label lblSendAddress;
        private System.Windows.Forms.ErrorProvider erpSendAddress;
        private System.Windows.Forms.ErrorProvider erpSendAddDisplay;
        private System.Windows.Forms.DataGridViewTextBoxColumn toAddressDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn toAddDisplayDataGridViewTextBoxColumn;
        private System.Windows.Forms.BindingSource sendListBindingSource;
        private DataAccess.DSSendMailSettings dSSendMailSettings;
        private System.Windows.Forms.DataGridViewTextBoxColumn aNDORDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn filterDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueDataGridViewTextBoxColumn;
        private System.Windows.Forms.BindingSource filterUIBindingSource;
        private DataAccess.DSFilterUI dSFilterUI;
        private DataAccess.DSNotif dSNotif;
        private System.Windows.Forms.CheckBox chkSsl;
        private System.Windows.Forms.Button btnTestSend;
        private System.Windows.Forms.TabPage tbpSendItemSelect;
        private System.Windows.Forms.CheckBox chkEventType;
        private System.Windows.Forms.CheckBox chkDateTime;
        private System.Windows.Forms.Label lblSelectSendItem;
        private System.Windows.Forms.CheckBox chkMachineName;
        private System.Windows.Forms.CheckBox chkMessage;
        private System.Windows.Forms.CheckBox chkEventID;
        private System.Windows.Forms.CheckBox chkCategory;
        private System.Windows.Forms.CheckBox chkSource;
        private System.Windows.Forms.CheckBox chkUser;
        private System.Windows.Forms.Button btnDetail;

    }
}
