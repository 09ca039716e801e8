namespace NotifEventLogUI
{
	partial class TestMailSend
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

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestMailSend));
			this.grpSendOption = new System.Windows.Forms.GroupBox();
			this.lblTestAddDisplay = new System.Windows.Forms.Label();
			this.lblTestAddress = new System.Windows.Forms.Label();
			this.txtTestAddDisplay = new System.Windows.Forms.TextBox();
			this.txtTestAddress = new System.Windows.Forms.TextBox();
			this.rdoSetting = new System.Windows.Forms.RadioButton();
			this.rdoAssignment = new System.Windows.Forms.RadioButton();
			this.lblTestMessage = new System.Windows.Forms.Label();
			this.txtTestMessage = new System.Windows.Forms.TextBox();
			this.btnSend = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.grpSendOption.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpSendOption
			// 
			this.grpSendOption.Controls.Add(this.lblTestAddDisplay);
			this.grpSendOption.Controls.Add(this.lblTestAddress);
			this.grpSendOption.Controls.Add(this.txtTestAddDisplay);
			this.grpSendOption.Controls.Add(this.txtTestAddress);
			this.grpSendOption.Controls.Add(this.rdoSetting);
			this.grpSendOption.Controls.Add(this.rdoAssignment);
			this.grpSendOption.Location = new System.Drawing.Point(12, 12);
			this.grpSendOption.Name = "grpSendOption";
			this.grpSendOption.Size = new System.Drawing.Size(453, 132);
			this.grpSendOption.TabIndex = 0;
			this.grpSendOption.TabStop = false;
			this.grpSendOption.Text = "宛先";
			// 
			// lblTestAddDisplay
			// 
			this.lblTestAddDisplay.AutoSize = true;
			this.lblTestAddDisplay.Location = new System.Drawing.Point(232, 44);
			this.lblTestAddDisplay.Name = "lblTestAddDisplay";
			this.lblTestAddDisplay.Size = new System.Drawing.Size(113, 12);
			this.lblTestAddDisplay.TabIndex = 5;
			this.lblTestAddDisplay.Text = "送信先アドレス表示名";
			// 
			// lblTestAddress
			// 
			this.lblTestAddress.AutoSize = true;
			this.lblTestAddress.Location = new System.Drawing.Point(27, 44);
			this.lblTestAddress.Name = "lblTestAddress";
			this.lblTestAddress.Size = new System.Drawing.Size(77, 12);
			this.lblTestAddress.TabIndex = 4;
			this.lblTestAddress.Text = "送信先アドレス";
			// 
			// txtTestAddDisplay
			// 
			this.txtTestAddDisplay.Location = new System.Drawing.Point(234, 59);
			this.txtTestAddDisplay.Name = "txtTestAddDisplay";
			this.txtTestAddDisplay.Size = new System.Drawing.Size(213, 19);
			this.txtTestAddDisplay.TabIndex = 3;
			// 
			// txtTestAddress
			// 
			this.txtTestAddress.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtTestAddress.Location = new System.Drawing.Point(29, 59);
			this.txtTestAddress.Name = "txtTestAddress";
			this.txtTestAddress.Size = new System.Drawing.Size(199, 19);
			this.txtTestAddress.TabIndex = 2;
			// 
			// rdoSetting
			// 
			this.rdoSetting.AutoSize = true;
			this.rdoSetting.Location = new System.Drawing.Point(15, 97);
			this.rdoSetting.Name = "rdoSetting";
			this.rdoSetting.Size = new System.Drawing.Size(201, 16);
			this.rdoSetting.TabIndex = 1;
			this.rdoSetting.Text = "送信先設定に設定された宛先に送信";
			this.rdoSetting.UseVisualStyleBackColor = true;
			// 
			// rdoAssignment
			// 
			this.rdoAssignment.AutoSize = true;
			this.rdoAssignment.Checked = true;
			this.rdoAssignment.Location = new System.Drawing.Point(15, 18);
			this.rdoAssignment.Name = "rdoAssignment";
			this.rdoAssignment.Size = new System.Drawing.Size(114, 16);
			this.rdoAssignment.TabIndex = 0;
			this.rdoAssignment.TabStop = true;
			this.rdoAssignment.Text = "以下の宛先に送信";
			this.rdoAssignment.UseVisualStyleBackColor = true;
			// 
			// lblTestMessage
			// 
			this.lblTestMessage.AutoSize = true;
			this.lblTestMessage.Location = new System.Drawing.Point(10, 157);
			this.lblTestMessage.Name = "lblTestMessage";
			this.lblTestMessage.Size = new System.Drawing.Size(93, 12);
			this.lblTestMessage.TabIndex = 1;
			this.lblTestMessage.Text = "送信するメッセージ";
			// 
			// txtTestMessage
			// 
			this.txtTestMessage.Location = new System.Drawing.Point(12, 172);
			this.txtTestMessage.Multiline = true;
			this.txtTestMessage.Name = "txtTestMessage";
			this.txtTestMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtTestMessage.Size = new System.Drawing.Size(447, 225);
			this.txtTestMessage.TabIndex = 2;
			// 
			// btnSend
			// 
			this.btnSend.Location = new System.Drawing.Point(303, 412);
			this.btnSend.Name = "btnSend";
			this.btnSend.Size = new System.Drawing.Size(75, 23);
			this.btnSend.TabIndex = 3;
			this.btnSend.Text = "送信";
			this.btnSend.UseVisualStyleBackColor = true;
			this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(384, 412);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "閉じる";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// TestMailSend
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(477, 447);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnSend);
			this.Controls.Add(this.txtTestMessage);
			this.Controls.Add(this.lblTestMessage);
			this.Controls.Add(this.grpSendOption);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "TestMailSend";
			this.Text = "メールテスト送信";
			this.Load += new System.EventHandler(this.TestMailSend_Load);
			this.grpSendOption.ResumeLayout(false);
			this.grpSendOption.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.GroupBox grpSendOption;
		private System.Windows.Forms.RadioButton rdoSetting;
		private System.Windows.Forms.RadioButton rdoAssignment;
		private System.Windows.Forms.Label lblTestAddress;
		private System.Windows.Forms.TextBox txtTestAddDisplay;
		private System.Windows.Forms.TextBox txtTestAddress;
		private System.Windows.Forms.Label lblTestAddDisplay;
		private System.Windows.Forms.Label lblTestMessage;
		private System.Windows.Forms.TextBox txtTestMessage;
		private System.Windows.Forms.Button btnSend;
		private System.Windows.Forms.Button btnClose;
	}
}
