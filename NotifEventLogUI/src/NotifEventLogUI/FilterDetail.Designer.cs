namespace NotifEventLogUI
{
    partial class FilterDetail
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle alternatingCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterDetail));
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblMinute = new System.Windows.Forms.Label();
            this.lblSearchScope = new System.Windows.Forms.Label();
            this.nudSearchScope = new System.Windows.Forms.NumericUpDown();
            this.grpLogic = new System.Windows.Forms.GroupBox();
            this.btnOr = new System.Windows.Forms.Button();
            this.btnAnd = new System.Windows.Forms.Button();
            this.grpEventType = new System.Windows.Forms.GroupBox();
            this.btnEventTypeAuditFailure = new System.Windows.Forms.Button();
            this.btnEventTypeAuditSuccessful = new System.Windows.Forms.Button();
            this.btnEventTypeError = new System.Windows.Forms.Button();
            this.btnEventTypeWarning = new System.Windows.Forms.Button();
            this.btnEventTypeInformation = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.grpFilterSign = new System.Windows.Forms.GroupBox();
            this.btnNotLike = new System.Windows.Forms.Button();
            this.btnLike = new System.Windows.Forms.Button();
            this.btnNotMoreThan = new System.Windows.Forms.Button();
            this.btnMoreThan = new System.Windows.Forms.Button();
            this.btnSmall = new System.Windows.Forms.Button();
            this.btnLarge = new System.Windows.Forms.Button();
            this.btnExcept = new System.Windows.Forms.Button();
            this.btnEqual = new System.Windows.Forms.Button();
            this.grpItem = new System.Windows.Forms.GroupBox();
            this.btnMessage = new System.Windows.Forms.Button();
            this.btnEventId = new System.Windows.Forms.Button();
            this.btnCategoryNumber = new System.Windows.Forms.Button();
            this.btnCategory = new System.Windows.Forms.Button();
            this.btnSource = new System.Windows.Forms.Button();
            this.btnUser = new System.Windows.Forms.Button();
            this.btnMachineName = new System.Windows.Forms.Button();
            this.btnEventType = new System.Windows.Forms.Button();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.pnlCenter = new System.Windows.Forms.Panel();
            this.spcQuery = new System.Windows.Forms.SplitContainer();
            this.rtxQuery = new System.Windows.Forms.RichTextBox();
            this.cmnuQueryText = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLine01 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLine02 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiCut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLine03 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.dgvQueryPreview = new System.Windows.Forms.DataGridView();
            this.bgwPreview = new System.ComponentModel.BackgroundWorker();
            this.eventLogIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timeWrittenDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.machineNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sourceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.categoryDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.categoryNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.instanceIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.messageDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventLogDataTableBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSearchScope)).BeginInit();
            this.grpLogic.SuspendLayout();
            this.grpEventType.SuspendLayout();
            this.grpFilterSign.SuspendLayout();
            this.grpItem.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.pnlCenter.SuspendLayout();
            this.spcQuery.Panel1.SuspendLayout();
            this.spcQuery.Panel2.SuspendLayout();
            this.spcQuery.SuspendLayout();
            this.cmnuQueryText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvQueryPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventLogDataTableBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblMinute);
            this.pnlHeader.Controls.Add(this.lblSearchScope);
            this.pnlHeader.Controls.Add(this.nudSearchScope);
            this.pnlHeader.Controls.Add(this.grpLogic);
            this.pnlHeader.Controls.Add(this.grpEventType);
            this.pnlHeader.Controls.Add(this.btnPreview);
            this.pnlHeader.Controls.Add(this.grpFilterSign);
            this.pnlHeader.Controls.Add(this.grpItem);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(983, 107);
            this.pnlHeader.TabIndex = 0;
            // 
            // lblMinute
            // 
            this.lblMinute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMinute.AutoSize = true;
            this.lblMinute.Location = new System.Drawing.Point(923, 50);
            this.lblMinute.Name = "lblMinute";
            this.lblMinute.Size = new System.Drawing.Size(48, 12);
            this.lblMinute.TabIndex = 6;
            this.lblMinute.Text = "分前まで";
            // 
            // lblSearchScope
            // 
            this.lblSearchScope.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSearchScope.AutoSize = true;
            this.lblSearchScope.Location = new System.Drawing.Point(862, 30);
            this.lblSearchScope.Name = "lblSearchScope";
            this.lblSearchScope.Size = new System.Drawing.Size(79, 12);
            this.lblSearchScope.TabIndex = 4;
            this.lblSearchScope.Text = "テスト検索範囲";
            // 
            // nudSearchScope
            // 
            this.nudSearchScope.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudSearchScope.Location = new System.Drawing.Point(864, 48);
            this.nudSearchScope.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nudSearchScope.Name = "nudSearchScope";
            this.nudSearchScope.Size = new System.Drawing.Size(53, 19);
            this.nudSearchScope.TabIndex = 5;
            this.nudSearchScope.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // grpLogic
            // 
            this.grpLogic.Controls.Add(this.btnOr);
            this.grpLogic.Controls.Add(this.btnAnd);
            this.grpLogic.Location = new System.Drawing.Point(784, 12);
            this.grpLogic.Name = "grpLogic";
            this.grpLogic.Size = new System.Drawing.Size(70, 84);
            this.grpLogic.TabIndex = 3;
            this.grpLogic.TabStop = false;
            this.grpLogic.Text = "論理条件";
            // 
            // btnOr
            // 
            this.btnOr.Location = new System.Drawing.Point(6, 47);
            this.btnOr.Name = "btnOr";
            this.btnOr.Size = new System.Drawing.Size(50, 23);
            this.btnOr.TabIndex = 1;
            this.btnOr.Text = "OR";
            this.btnOr.UseVisualStyleBackColor = true;
            this.btnOr.Click += new System.EventHandler(this.btnOr_Click);
            // 
            // btnAnd
            // 
            this.btnAnd.Location = new System.Drawing.Point(6, 18);
            this.btnAnd.Name = "btnAnd";
            this.btnAnd.Size = new System.Drawing.Size(50, 23);
            this.btnAnd.TabIndex = 0;
            this.btnAnd.Text = "AND";
            this.btnAnd.UseVisualStyleBackColor = true;
            this.btnAnd.Click += new System.EventHandler(this.btnAnd_Click);
            // 
            // grpEventType
            // 
            this.grpEventType.Controls.Add(this.btnEventTypeAuditFailure);
            this.grpEventType.Controls.Add(this.btnEventTypeAuditSuccessful);
            this.grpEventType.Controls.Add(this.btnEventTypeError);
            this.grpEventType.Controls.Add(this.btnEventTypeWarning);
            this.grpEventType.Controls.Add(this.btnEventTypeInformation);
            this.grpEventType.Location = new System.Drawing.Point(356, 12);
            this.grpEventType.Name = "grpEventType";
            this.grpEventType.Size = new System.Drawing.Size(176, 84);
            this.grpEventType.TabIndex = 1;
            this.grpEventType.TabStop = false;
            this.grpEventType.Text = "イベントの種類";
            // 
            // btnEventTypeAuditFailure
            // 
            this.btnEventTypeAuditFailure.Location = new System.Drawing.Point(90, 47);
            this.btnEventTypeAuditFailure.Name = "btnEventTypeAuditFailure";
            this.btnEventTypeAuditFailure.Size = new System.Drawing.Size(78, 23);
            this.btnEventTypeAuditFailure.TabIndex = 4;
            this.btnEventTypeAuditFailure.Text = "失敗監査";
            this.btnEventTypeAuditFailure.UseVisualStyleBackColor = true;
            this.btnEventTypeAuditFailure.Click += new System.EventHandler(this.btnEventTypeAuditFailure_Click);
            // 
            // btnEventTypeAuditSuccessful
            // 
            this.btnEventTypeAuditSuccessful.Location = new System.Drawing.Point(6, 47);
            this.btnEventTypeAuditSuccessful.Name = "btnEventTypeAuditSuccessful";
            this.btnEventTypeAuditSuccessful.Size = new System.Drawing.Size(78, 23);
            this.btnEventTypeAuditSuccessful.TabIndex = 3;
            this.btnEventTypeAuditSuccessful.Text = "成功監査";
            this.btnEventTypeAuditSuccessful.UseVisualStyleBackColor = true;
            this.btnEventTypeAuditSuccessful.Click += new System.EventHandler(this.btnEventTypeAuditSuccessful_Click);
            // 
            // btnEventTypeError
            // 
            this.btnEventTypeError.Location = new System.Drawing.Point(118, 18);
            this.btnEventTypeError.Name = "btnEventTypeError";
            this.btnEventTypeError.Size = new System.Drawing.Size(50, 23);
            this.btnEventTypeError.TabIndex = 2;
            this.btnEventTypeError.Text = "エラー";
            this.btnEventTypeError.UseVisualStyleBackColor = true;
            this.btnEventTypeError.Click += new System.EventHandler(this.btnEventTypeError_Click);
            // 
            // btnEventTypeWarning
            // 
            this.btnEventTypeWarning.Location = new System.Drawing.Point(62, 18);
            this.btnEventTypeWarning.Name = "btnEventTypeWarning";
            this.btnEventTypeWarning.Size = new System.Drawing.Size(50, 23);
            this.btnEventTypeWarning.TabIndex = 1;
            this.btnEventTypeWarning.Text = "警告";
            this.btnEventTypeWarning.UseVisualStyleBackColor = true;
            this.btnEventTypeWarning.Click += new System.EventHandler(this.btnEventTypeWarning_Click);
            // 
            // btnEventTypeInformation
            // 
            this.btnEventTypeInformation.Location = new System.Drawing.Point(6, 18);
            this.btnEventTypeInformation.Name = "btnEventTypeInformation";
            this.btnEventTypeInformation.Size = new System.Drawing.Size(50, 23);
            this.btnEventTypeInformation.TabIndex = 0;
            this.btnEventTypeInformation.Text = "情報";
            this.btnEventTypeInformation.UseVisualStyleBackColor = true;
            this.btnEventTypeInformation.Click += new System.EventHandler(this.btnEventTypeInformation_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreview.Location = new System.Drawing.Point(864, 73);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(107, 23);
            this.btnPreview.TabIndex = 7;
            this.btnPreview.Text = "プレビュー";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // grpFilterSign
            // 
            this.grpFilterSign.Controls.Add(this.btnNotLike);
            this.grpFilterSign.Controls.Add(this.btnLike);
            this.grpFilterSign.Controls.Add(this.btnNotMoreThan);
            this.grpFilterSign.Controls.Add(this.btnMoreThan);
            this.grpFilterSign.Controls.Add(this.btnSmall);
            this.grpFilterSign.Controls.Add(this.btnLarge);
            this.grpFilterSign.Controls.Add(this.btnExcept);
            this.grpFilterSign.Controls.Add(this.btnEqual);
            this.grpFilterSign.Location = new System.Drawing.Point(538, 12);
            this.grpFilterSign.Name = "grpFilterSign";
            this.grpFilterSign.Size = new System.Drawing.Size(240, 84);
            this.grpFilterSign.TabIndex = 2;
            this.grpFilterSign.TabStop = false;
            this.grpFilterSign.Text = "条件記号";
            // 
            // btnNotLike
            // 
            this.btnNotLike.Location = new System.Drawing.Point(174, 47);
            this.btnNotLike.Name = "btnNotLike";
            this.btnNotLike.Size = new System.Drawing.Size(60, 23);
            this.btnNotLike.TabIndex = 7;
            this.btnNotLike.Text = "含まない";
            this.btnNotLike.UseVisualStyleBackColor = true;
            this.btnNotLike.Click += new System.EventHandler(this.btnNotLike_Click);
            // 
            // btnLike
            // 
            this.btnLike.Location = new System.Drawing.Point(118, 47);
            this.btnLike.Name = "btnLike";
            this.btnLike.Size = new System.Drawing.Size(50, 23);
            this.btnLike.TabIndex = 6;
            this.btnLike.Text = "含む";
            this.btnLike.UseVisualStyleBackColor = true;
            this.btnLike.Click += new System.EventHandler(this.btnLike_Click);
            // 
            // btnNotMoreThan
            // 
            this.btnNotMoreThan.Location = new System.Drawing.Point(62, 47);
            this.btnNotMoreThan.Name = "btnNotMoreThan";
            this.btnNotMoreThan.Size = new System.Drawing.Size(50, 23);
            this.btnNotMoreThan.TabIndex = 5;
            this.btnNotMoreThan.Text = "以下";
            this.btnNotMoreThan.UseVisualStyleBackColor = true;
            this.btnNotMoreThan.Click += new System.EventHandler(this.btnNotMoreThan_Click);
            // 
            // btnMoreThan
            // 
            this.btnMoreThan.Location = new System.Drawing.Point(6, 47);
            this.btnMoreThan.Name = "btnMoreThan";
            this.btnMoreThan.Size = new System.Drawing.Size(50, 23);
            this.btnMoreThan.TabIndex = 4;
            this.btnMoreThan.Text = "以上";
            this.btnMoreThan.UseVisualStyleBackColor = true;
            this.btnMoreThan.Click += new System.EventHandler(this.btnMoreThan_Click);
            // 
            // btnSmall
            // 
            this.btnSmall.Location = new System.Drawing.Point(174, 18);
            this.btnSmall.Name = "btnSmall";
            this.btnSmall.Size = new System.Drawing.Size(60, 23);
            this.btnSmall.TabIndex = 3;
            this.btnSmall.Text = "小なり";
            this.btnSmall.UseVisualStyleBackColor = true;
            this.btnSmall.Click += new System.EventHandler(this.btnSmall_Click);
            // 
            // btnLarge
            // 
            this.btnLarge.Location = new System.Drawing.Point(118, 18);
            this.btnLarge.Name = "btnLarge";
            this.btnLarge.Size = new System.Drawing.Size(50, 23);
            this.btnLarge.TabIndex = 2;
            this.btnLarge.Text = "大なり";
            this.btnLarge.UseVisualStyleBackColor = true;
            this.btnLarge.Click += new System.EventHandler(this.btnLarge_Click);
            // 
            // btnExcept
            // 
            this.btnExcept.Location = new System.Drawing.Point(62, 18);
            this.btnExcept.Name = "btnExcept";
            this.btnExcept.Size = new System.Drawing.Size(50, 23);
            this.btnExcept.TabIndex = 1;
            this.btnExcept.Text = "以外";
            this.btnExcept.UseVisualStyleBackColor = true;
            this.btnExcept.Click += new System.EventHandler(this.btnExcept_Click);
            // 
            // btnEqual
            // 
            this.btnEqual.Location = new System.Drawing.Point(6, 18);
            this.btnEqual.Name = "btnEqual";
            this.btnEqual.Size = new System.Drawing.Size(50, 23);
            this.btnEqual.TabIndex = 0;
            this.btnEqual.Text = "一致";
            this.btnEqual.UseVisualStyleBackColor = true;
            this.btnEqual.Click += new System.EventHandler(this.btnEqual_Click);
            // 
            // grpItem
            // 
            this.grpItem.Controls.Add(this.btnMessage);
            this.grpItem.Controls.Add(this.btnEventId);
            this.grpItem.Controls.Add(this.btnCategoryNumber);
            this.grpItem.Controls.Add(this.btnCategory);
            this.grpItem.Controls.Add(this.btnSource);
            this.grpItem.Controls.Add(this.btnUser);
            this.grpItem.Controls.Add(this.btnMachineName);
            this.grpItem.Controls.Add(this.btnEventType);
            this.grpItem.Location = new System.Drawing.Point(12, 12);
            this.grpItem.Name = "grpItem";
            this.grpItem.Size = new System.Drawing.Size(338, 84);
            this.grpItem.TabIndex = 0;
            this.grpItem.TabStop = false;
            this.grpItem.Text = "項目";
            // 
            // btnMessage
            // 
            this.btnMessage.Location = new System.Drawing.Point(264, 47);
            this.btnMessage.Name = "btnMessage";
            this.btnMessage.Size = new System.Drawing.Size(65, 23);
            this.btnMessage.TabIndex = 7;
            this.btnMessage.Text = "メッセージ";
            this.btnMessage.UseVisualStyleBackColor = true;
            this.btnMessage.Click += new System.EventHandler(this.btnMessage_Click);
            // 
            // btnEventId
            // 
            this.btnEventId.Location = new System.Drawing.Point(193, 47);
            this.btnEventId.Name = "btnEventId";
            this.btnEventId.Size = new System.Drawing.Size(65, 23);
            this.btnEventId.TabIndex = 6;
            this.btnEventId.Text = "イベントID";
            this.btnEventId.UseVisualStyleBackColor = true;
            this.btnEventId.Click += new System.EventHandler(this.btnEventId_Click);
            // 
            // btnCategoryNumber
            // 
            this.btnCategoryNumber.Location = new System.Drawing.Point(102, 47);
            this.btnCategoryNumber.Name = "btnCategoryNumber";
            this.btnCategoryNumber.Size = new System.Drawing.Size(85, 23);
            this.btnCategoryNumber.TabIndex = 5;
            this.btnCategoryNumber.Text = "カテゴリー番号";
            this.btnCategoryNumber.UseVisualStyleBackColor = true;
            this.btnCategoryNumber.Click += new System.EventHandler(this.btnCategoryNumber_Click);
            // 
            // btnCategory
            // 
            this.btnCategory.Location = new System.Drawing.Point(6, 47);
            this.btnCategory.Name = "btnCategory";
            this.btnCategory.Size = new System.Drawing.Size(90, 23);
            this.btnCategory.TabIndex = 4;
            this.btnCategory.Text = "カテゴリー";
            this.btnCategory.UseVisualStyleBackColor = true;
            this.btnCategory.Click += new System.EventHandler(this.btnCategory_Click);
            // 
            // btnSource
            // 
            this.btnSource.Location = new System.Drawing.Point(264, 18);
            this.btnSource.Name = "btnSource";
            this.btnSource.Size = new System.Drawing.Size(65, 23);
            this.btnSource.TabIndex = 3;
            this.btnSource.Text = "ソース";
            this.btnSource.UseVisualStyleBackColor = true;
            this.btnSource.Click += new System.EventHandler(this.btnSource_Click);
            // 
            // btnUser
            // 
            this.btnUser.Location = new System.Drawing.Point(193, 18);
            this.btnUser.Name = "btnUser";
            this.btnUser.Size = new System.Drawing.Size(65, 23);
            this.btnUser.TabIndex = 2;
            this.btnUser.Text = "ユーザー";
            this.btnUser.UseVisualStyleBackColor = true;
            this.btnUser.Click += new System.EventHandler(this.btnUser_Click);
            // 
            // btnMachineName
            // 
            this.btnMachineName.Location = new System.Drawing.Point(102, 18);
            this.btnMachineName.Name = "btnMachineName";
            this.btnMachineName.Size = new System.Drawing.Size(85, 23);
            this.btnMachineName.TabIndex = 1;
            this.btnMachineName.Text = "コンピュータ";
            this.btnMachineName.UseVisualStyleBackColor = true;
            this.btnMachineName.Click += new System.EventHandler(this.btnMachineName_Click);
            // 
            // btnEventType
            // 
            this.btnEventType.Location = new System.Drawing.Point(6, 18);
            this.btnEventType.Name = "btnEventType";
            this.btnEventType.Size = new System.Drawing.Size(90, 23);
            this.btnEventType.TabIndex = 0;
            this.btnEventType.Text = "イベントの種類";
            this.btnEventType.UseVisualStyleBackColor = true;
            this.btnEventType.Click += new System.EventHandler(this.btnEventType_Click);
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.btnCancel);
            this.pnlFooter.Controls.Add(this.btnOk);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 499);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(983, 54);
            this.pnlFooter.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(896, 19);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(815, 19);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // pnlCenter
            // 
            this.pnlCenter.Controls.Add(this.spcQuery);
            this.pnlCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCenter.Location = new System.Drawing.Point(0, 107);
            this.pnlCenter.Name = "pnlCenter";
            this.pnlCenter.Size = new System.Drawing.Size(983, 392);
            this.pnlCenter.TabIndex = 2;
            // 
            // spcQuery
            // 
            this.spcQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcQuery.Location = new System.Drawing.Point(0, 0);
            this.spcQuery.Name = "spcQuery";
            this.spcQuery.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spcQuery.Panel1
            // 
            this.spcQuery.Panel1.Controls.Add(this.rtxQuery);
            // 
            // spcQuery.Panel2
            // 
            this.spcQuery.Panel2.Controls.Add(this.dgvQueryPreview);
            this.spcQuery.Size = new System.Drawing.Size(983, 392);
            this.spcQuery.SplitterDistance = 185;
            this.spcQuery.TabIndex = 0;
            // 
            // rtxQuery
            // 
            this.rtxQuery.ContextMenuStrip = this.cmnuQueryText;
            this.rtxQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxQuery.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rtxQuery.Location = new System.Drawing.Point(0, 0);
            this.rtxQuery.Name = "rtxQuery";
            this.rtxQuery.Size = new System.Drawing.Size(983, 185);
            this.rtxQuery.TabIndex = 0;
            this.rtxQuery.Text = "";
            this.rtxQuery.WordWrap = false;
            // 
            // cmnuQueryText
            // 
            this.cmnuQueryText.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPreview,
            this.tsmiLine01,
            this.tsmiUndo,
            this.tsmiRedo,
            this.tsmiLine02,
            this.tsmiCut,
            this.tsmiCopy,
            this.tsmiPaste,
            this.tsmiDelete,
            this.tsmiLine03,
            this.tsmiSelectAll});
            this.cmnuQueryText.Name = "cmnuQueryText";
            this.cmnuQueryText.Size = new System.Drawing.Size(159, 198);
            this.cmnuQueryText.Opening += new System.ComponentModel.CancelEventHandler(this.cmnuQueryText_Opening);
            // 
            // tsmiPreview
            // 
            this.tsmiPreview.Name = "tsmiPreview";
            this.tsmiPreview.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.tsmiPreview.Size = new System.Drawing.Size(158, 22);
            this.tsmiPreview.Text = "プレビュー";
            this.tsmiPreview.Click += new System.EventHandler(this.tsmiPreview_Click);
            // 
            // tsmiLine01
            // 
            this.tsmiLine01.Name = "tsmiLine01";
            this.tsmiLine01.Size = new System.Drawing.Size(155, 6);
            // 
            // tsmiUndo
            // 
            this.tsmiUndo.Name = "tsmiUndo";
            this.tsmiUndo.Size = new System.Drawing.Size(158, 22);
            this.tsmiUndo.Text = "元に戻す(&U)";
            this.tsmiUndo.Click += new System.EventHandler(this.tsmiUndo_Click);
            // 
            // tsmiRedo
            // 
            this.tsmiRedo.Name = "tsmiRedo";
            this.tsmiRedo.Size = new System.Drawing.Size(158, 22);
            this.tsmiRedo.Text = "やり直し(&R)";
            this.tsmiRedo.Click += new System.EventHandler(this.tsmiRedo_Click);
            // 
            // tsmiLine02
            // 
            this.tsmiLine02.Name = "tsmiLine02";
            this.tsmiLine02.Size = new System.Drawing.Size(155, 6);
            // 
            // tsmiCut
            // 
            this.tsmiCut.Name = "tsmiCut";
            this.tsmiCut.Size = new System.Drawing.Size(158, 22);
            this.tsmiCut.Text = "切り取り(&T)";
            this.tsmiCut.Click += new System.EventHandler(this.tsmiCut_Click);
            // 
            // tsmiCopy
            // 
            this.tsmiCopy.Name = "tsmiCopy";
            this.tsmiCopy.Size = new System.Drawing.Size(158, 22);
            this.tsmiCopy.Text = "コピー(&C)";
            this.tsmiCopy.Click += new System.EventHandler(this.tsmiCopy_Click);
            // 
            // tsmiPaste
            // 
            this.tsmiPaste.Name = "tsmiPaste";
            this.tsmiPaste.Size = new System.Drawing.Size(158, 22);
            this.tsmiPaste.Text = "貼り付け(&P)";
            this.tsmiPaste.Click += new System.EventHandler(this.tsmiPaste_Click);
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Size = new System.Drawing.Size(158, 22);
            this.tsmiDelete.Text = "削除(&D)";
            this.tsmiDelete.Click += new System.EventHandler(this.tsmiDelete_Click);
            // 
            // tsmiLine03
            // 
            this.tsmiLine03.Name = "tsmiLine03";
            this.tsmiLine03.Size = new System.Drawing.Size(155, 6);
            // 
            // tsmiSelectAll
            // 
            this.tsmiSelectAll.Name = "tsmiSelectAll";
            this.tsmiSelectAll.Size = new System.Drawing.Size(158, 22);
            this.tsmiSelectAll.Text = "すべて選択(&A)";
            this.tsmiSelectAll.Click += new System.EventHandler(this.tsmiSelectAll_Click);
            // 
            // dgvQueryPreview
            // 
            this.dgvQueryPreview.AllowUserToAddRows = false;
            this.dgvQueryPreview.AllowUserToDeleteRows = false;
            alternatingCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dgvQueryPreview.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
            this.dgvQueryPreview.AutoGenerateColumns = false;
            this.dgvQueryPreview.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvQueryPreview.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.eventLogIDDataGridViewTextBoxColumn,
            this.timeWrittenDataGridViewTextBoxColumn,
            this.eventTypeDataGridViewTextBoxColumn,
            this.machineNameDataGridViewTextBoxColumn,
            this.userNameDataGridViewTextBoxColumn,
            this.sourceDataGridViewTextBoxColumn,
            this.categoryDataGridViewTextBoxColumn,
            this.categoryNumberDataGridViewTextBoxColumn,
            this.instanceIDDataGridViewTextBoxColumn,
            this.messageDataGridViewTextBoxColumn});
            this.dgvQueryPreview.DataSource = this.eventLogDataTableBindingSource;
            this.dgvQueryPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvQueryPreview.Location = new System.Drawing.Point(0, 0);
            this.dgvQueryPreview.Name = "dgvQueryPreview";
            this.dgvQueryPreview.ReadOnly = true;
            this.dgvQueryPreview.RowTemplate.Height = 21;
            this.dgvQueryPreview.Size = new System.Drawing.Size(983, 203);
            this.dgvQueryPreview.TabIndex = 0;
            this.dgvQueryPreview.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvQueryPreview_CellFormatting);
            // 
            // bgwPreview
            // 
            this.bgwPreview.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwPreview_DoWork);
            this.bgwPreview.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwPreview_RunWorkerCompleted);
            // 
            // eventLogIDDataGridViewTextBoxColumn
            // 
            this.eventLogIDDataGridViewTextBoxColumn.DataPropertyName = "EventLogID";
            this.eventLogIDDataGridViewTextBoxColumn.HeaderText = "EventLogID";
            this.eventLogIDDataGridViewTextBoxColumn.Name = "eventLogIDDataGridViewTextBoxColumn";
            this.eventLogIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.eventLogIDDataGridViewTextBoxColumn.Visible = false;
            // 
            // timeWrittenDataGridViewTextBoxColumn
            // 
            this.timeWrittenDataGridViewTextBoxColumn.DataPropertyName = "TimeWritten";
            this.timeWrittenDataGridViewTextBoxColumn.HeaderText = "日時";
            this.timeWrittenDataGridViewTextBoxColumn.Name = "timeWrittenDataGridViewTextBoxColumn";
            this.timeWrittenDataGridViewTextBoxColumn.ReadOnly = true;
            this.timeWrittenDataGridViewTextBoxColumn.Width = 110;
            // 
            // eventTypeDataGridViewTextBoxColumn
            // 
            this.eventTypeDataGridViewTextBoxColumn.DataPropertyName = "EventType";
            this.eventTypeDataGridViewTextBoxColumn.HeaderText = "イベントの種類";
            this.eventTypeDataGridViewTextBoxColumn.Name = "eventTypeDataGridViewTextBoxColumn";
            this.eventTypeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // machineNameDataGridViewTextBoxColumn
            // 
            this.machineNameDataGridViewTextBoxColumn.DataPropertyName = "MachineName";
            this.machineNameDataGridViewTextBoxColumn.HeaderText = "コンピュータ";
            this.machineNameDataGridViewTextBoxColumn.Name = "machineNameDataGridViewTextBoxColumn";
            this.machineNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // userNameDataGridViewTextBoxColumn
            // 
            this.userNameDataGridViewTextBoxColumn.DataPropertyName = "UserName";
            this.userNameDataGridViewTextBoxColumn.HeaderText = "ユーザー";
            this.userNameDataGridViewTextBoxColumn.Name = "userNameDataGridViewTextBoxColumn";
            this.userNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.userNameDataGridViewTextBoxColumn.Width = 80;
            // 
            // sourceDataGridViewTextBoxColumn
            // 
            this.sourceDataGridViewTextBoxColumn.DataPropertyName = "Source";
            this.sourceDataGridViewTextBoxColumn.HeaderText = "ソース";
            this.sourceDataGridViewTextBoxColumn.Name = "sourceDataGridViewTextBoxColumn";
            this.sourceDataGridViewTextBoxColumn.ReadOnly = true;
            this.sourceDataGridViewTextBoxColumn.Width = 80;
            // 
            // categoryDataGridViewTextBoxColumn
            // 
            this.categoryDataGridViewTextBoxColumn.DataPropertyName = "Category";
            this.categoryDataGridViewTextBoxColumn.HeaderText = "カテゴリー";
            this.categoryDataGridViewTextBoxColumn.Name = "categoryDataGridViewTextBoxColumn";
            this.categoryDataGridViewTextBoxColumn.ReadOnly = true;
            this.categoryDataGridViewTextBoxColumn.Width = 80;
            // 
            // categoryNumberDataGridViewTextBoxColumn
            // 
            this.categoryNumberDataGridViewTextBoxColumn.DataPropertyName = "CategoryNumber";
            this.categoryNumberDataGridViewTextBoxColumn.HeaderText = "カテゴリー番号";
            this.categoryNumberDataGridViewTextBoxColumn.Name = "categoryNumberDataGridViewTextBoxColumn";
            this.categoryNumberDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // instanceIDDataGridViewTextBoxColumn
            // 
            this.instanceIDDataGridViewTextBoxColumn.DataPropertyName = "InstanceID";
            this.instanceIDDataGridViewTextBoxColumn.HeaderText = "イベントID";
            this.instanceIDDataGridViewTextBoxColumn.Name = "instanceIDDataGridViewTextBoxColumn";
            this.instanceIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.instanceIDDataGridViewTextBoxColumn.Width = 80;
            // 
            // messageDataGridViewTextBoxColumn
            // 
            this.messageDataGridViewTextBoxColumn.DataPropertyName = "Message";
            this.messageDataGridViewTextBoxColumn.HeaderText = "メッセージ";
            this.messageDataGridViewTextBoxColumn.Name = "messageDataGridViewTextBoxColumn";
            this.messageDataGridViewTextBoxColumn.ReadOnly = true;
            this.messageDataGridViewTextBoxColumn.Width = 200;
            // 
            // eventLogDataTableBindingSource
            // 
            this.eventLogDataTableBindingSource.DataSource = typeof(DataAccess.DSEventLog.EventLogDataTable);
            // 
            // FilterDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(983, 553);
            this.Controls.Add(this.pnlCenter);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlHeader);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FilterDetail";
            this.Text = "詳細フィルター";
            this.Load += new System.EventHandler(this.FilterDetail_Load);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSearchScope)).EndInit();
            this.grpLogic.ResumeLayout(false);
            this.grpEventType.ResumeLayout(false);
            this.grpFilterSign.ResumeLayout(false);
            this.grpItem.ResumeLayout(false);
            this.pnlFooter.ResumeLayout(false);
            this.pnlCenter.ResumeLayout(false);
            this.spcQuery.Panel1.ResumeLayout(false);
            this.spcQuery.Panel2.ResumeLayout(false);
            this.spcQuery.ResumeLayout(false);
            this.cmnuQueryText.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvQueryPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventLogDataTableBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Panel pnlCenter;
        private System.Windows.Forms.SplitContainer spcQuery;
        private System.Windows.Forms.DataGridView dgvQueryPreview;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.GroupBox grpFilterSign;
        private System.Windows.Forms.Button btnSource;
        private System.Windows.Forms.Button btnUser;
        private System.Windows.Forms.Button btnMachineName;
        private System.Windows.Forms.Button btnEventType;
        private System.Windows.Forms.Button btnMessage;
        private System.Windows.Forms.Button btnEventId;
        private System.Windows.Forms.Button btnCategoryNumber;
        private System.Windows.Forms.Button btnCategory;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnSmall;
        private System.Windows.Forms.Button btnLarge;
        private System.Windows.Forms.Button btnExcept;
        private System.Windows.Forms.Button btnEqual;
        private System.Windows.Forms.Button btnNotLike;
        private System.Windows.Forms.Button btnLike;
        private System.Windows.Forms.Button btnNotMoreThan;
        private System.Windows.Forms.Button btnMoreThan;
        private System.Windows.Forms.GroupBox grpEventType;
        private System.Windows.Forms.Button btnEventTypeError;
        private System.Windows.Forms.Button btnEventTypeWarning;
        private System.Windows.Forms.Button btnEventTypeInformation;
        private System.Windows.Forms.GroupBox grpItem;
        private System.Windows.Forms.Button btnEventTypeAuditSuccessful;
        private System.Windows.Forms.Button btnEventTypeAuditFailure;
        private System.Windows.Forms.GroupBox grpLogic;
        private System.Windows.Forms.Button btnOr;
        private System.Windows.Forms.Button btnAnd;
        private System.Windows.Forms.Label lblMinute;
        private System.Windows.Forms.Label lblSearchScope;
        private System.Windows.Forms.NumericUpDown nudSearchScope;
        private System.ComponentModel.BackgroundWorker bgwPreview;
        private System.Windows.Forms.BindingSource eventLogDataTableBindingSource;
        private System.Windows.Forms.RichTextBox rtxQuery;
        private System.Windows.Forms.ContextMenuStrip cmnuQueryText;
        private System.Windows.Forms.ToolStripMenuItem tsmiPreview;
        private System.Windows.Forms.ToolStripSeparator tsmiLine01;
        private System.Windows.Forms.ToolStripMenuItem tsmiCut;
        private System.Windows.Forms.ToolStripMenuItem tsmiCopy;
        private System.Windows.Forms.ToolStripMenuItem tsmiPaste;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private System.Windows.Forms.ToolStripSeparator tsmiLine02;
        private System.Windows.Forms.ToolStripMenuItem tsmiSelectAll;
        private System.Windows.Forms.ToolStripMenuItem tsmiUndo;
        private System.Windows.Forms.ToolStripMenuItem tsmiRedo;
        private System.Windows.Forms.ToolStripSeparator tsmiLine03;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventLogIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn timeWrittenDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn machineNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn userNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sourceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn categoryDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn categoryNumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn instanceIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn messageDataGridViewTextBoxColumn;
    }
}
