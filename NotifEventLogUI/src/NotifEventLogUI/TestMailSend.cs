/*
 * Lets the user send a test notification mail and remembers the test settings. The second
 * constructor receives the SMTP settings and the caller's DSSendMailSettings; Load fills the
 * controls from that DataSet's first TestSend row, decoding each stored text with
 * Encryption.Decode. The Send button builds a NotifMail from the stored settings and sends either
 * to the address typed in or to every row of the SendList snapshot. The Close button encodes the
 * current inputs back into that same TestSend row and then closes the form.
 */
using System;
using System.Windows.Forms;

using Common;
using DataAccess;

namespace NotifEventLogUI
{
	/// <summary>
	/// テストメール送信画面クラス
	/// </summary>
	public partial class TestMailSend : Form
	{
		/// <summary>
		/// Replaced by the caller's DataSet in the full constructor, so the TestSend edits made in
		/// btnClose_Click reach the caller's object.
		/// </summary>
		private DSSendMailSettings sms = new DSSendMailSettings();
		private DSSendMailSettings.SendListDataTable dtTestSendList = new DSSendMailSettings.SendListDataTable();
		/// <summary>
		/// Recipient pairs of { address, display name }, rebuilt on each Send click.
		/// </summary>
		private System.Collections.ArrayList arToAdd = new System.Collections.ArrayList();
		private string smtpServer = null;
		private int port;
		private string smtpAuthUser = null;
		private string smtpAuthPass = null;
		private string fromAddress = null;
		private string fromAddDisplay;
		private string subject;
		private bool enableSsl;

		/// <summary>
		/// 画面コンストラクタ
		/// </summary>
		/// <example>
		/// ウインドウの生成
		/// <code>
		/// TestMailSend w = new TestMailSend();
		/// </code>
		/// </example>
		public TestMailSend()
		{
			InitializeComponent();
		}

		/// <summary>
		/// テストメール送信画面コンストラクタ
		/// </summary>
		/// <param name="_smtpServer">
		/// SMTPサーバアドレス
		/// </param>
		/// <param name="_port">
		/// ポート番号
		/// </param>
		/// <param name="_smtpAuthUser">
		/// SMTP認証ユーザ
		/// </param>
		/// <param name="_smtpAuthPass">
		/// SMTP認証パスワード
		/// </param>
		/// <param name="_fromAddress">
		/// 送信元アドレス
		/// </param>
		/// <param name="_fromAddDisplay">
		/// 送信元アドレス表示名
		/// </param>
		/// <param name="_subject">
		/// 件名
		/// </param>
		/// <param name="_enableSsl">
		/// SSL使用有無
		/// </param>
		/// <param name="_dsSendMailSettings">
		/// 送信先を持つメール送信設定のDataSet
		/// </param>
		/// <example>
		/// ウインドウの生成
		/// <code>
		/// TestMailSend w = new TestMailSend(smtpServer, port, smtpAuthUser, smtpAuthPass, 
		/// fromAddress, fromAddDisplay, subject, enableSsl, sms);
		/// w.Owner = this;
		/// </code>
		/// </example>
		public TestMailSend(string _smtpServer, int _port, string _smtpAuthUser, string _smtpAuthPass,
			string _fromAddress, string _fromAddDisplay, string _subject, bool _enableSsl, DSSendMailSettings _dsSendMailSettings)
		{
			smtpServer = _smtpServer;
			port = _port;
			smtpAuthUser = _smtpAuthUser;
			smtpAuthPass = _smtpAuthPass;
			fromAddress = _fromAddress;
			fromAddDisplay = _fromAddDisplay;
			subject = _subject;
			enableSsl = _enableSsl;
			sms = _dsSendMailSettings;
			// A copy of SendList taken at construction, so later changes to the caller's SendList
			// do not change who receives the test mail.
			dtTestSendList = (DSSendMailSettings.SendListDataTable)sms.SendList.Copy();

			InitializeComponent();
		}

		/// <summary>
		/// フォームロード時の処理を行います。
		/// </summary>
		/// <param name="sender">
		/// イベント発生元
		/// </param>
		/// <param name="e">
		/// イベントデータ
		/// </param>
		private void TestMailSend_Load(object sender, EventArgs e)
		{
			txtTestMessage.Text = "このメールはNotifEventLogからのテストメールです。";

			// With no TestSend row, or a null SendOption, the designer defaults stay: "Assignment"
			// checked and the default message shown.
			if (sms.TestSend.Count == 0)
				return;

			DSSendMailSettings.TestSendDataTable dtTestSend = sms.TestSend;

			if (dtTestSend[0].IsSendOptionNull())
				return;

			if (dtTestSend[0].SendOption == (int)NotifMail.TestMailSendOption.Assignment)
			{
				rdoAssignment.Checked = true;
				rdoSetting.Checked = false;
			}
			else
			{
				rdoAssignment.Checked = false;
				rdoSetting.Checked = true;
			}
			// Only non-empty stored values are decoded. The empty strings written by
			// btnClose_Click load as empty text boxes.
			txtTestAddress.Text = (dtTestSend[0].IsTestAddressNull() == false &&
				dtTestSend[0].TestAddress.Length != 0) ?
				Encryption.Decode(dtTestSend[0].TestAddress) : string.Empty;
			txtTestAddDisplay.Text = (dtTestSend[0].IsTestAddDisplayNull() == false &&
				dtTestSend[0].TestAddDisplay.Length != 0) ?
				Encryption.Decode(dtTestSend[0].TestAddDisplay) : string.Empty;
			txtTestMessage.Text = (dtTestSend[0].IsTestMessageNull() == false &&
				dtTestSend[0].TestMessage.Length != 0) ?
				Encryption.Decode(dtTestSend[0].TestMessage) : string.Empty;
		}

		/// <summary>
		/// 「送信」ボタンクリック時の処理を行います。
		/// </summary>
		/// <param name="sender">
		/// イベント発生元
		/// </param>
		/// <param name="e">
		/// イベントデータ
		/// </param>
		private void btnSend_Click(object sender, EventArgs e)
		{
			// Clearing stops repeated clicks from piling up duplicate recipients. In Assignment
			// mode the list stays empty, because the recipient comes from the text boxes.
			arToAdd.Clear();
			if (rdoSetting.Checked == true)
			{
				foreach (DSSendMailSettings.SendListRow dr in dtTestSendList)
				{
					arToAdd.Add(new string[] { dr.ToAddress, dr.ToAddDisplay });
				}
			}
			NotifMail nm;
			try
			{
				// An empty auth user selects the constructor without credentials. Any other value
				// also passes smtpAuthPass.
				if (smtpAuthUser.Length == 0)
				{
					nm = new NotifMail(smtpServer, port, fromAddress,
						fromAddDisplay, arToAdd, enableSsl);
				}
				else
				{
					nm = new NotifMail(smtpServer, port, fromAddress,
						fromAddDisplay, arToAdd, smtpAuthUser, smtpAuthPass, enableSsl);
				}

				// The subject is set only when one was configured. Otherwise NotifMail keeps its
				// own value.
				if (subject.Length != 0)
					nm.Subject = subject;

				if (rdoAssignment.Checked == true)
					nm.SendTestMail(NotifMail.TestMailSendOption.Assignment,
						txtTestAddress.Text, txtTestAddDisplay.Text, txtTestMessage.Text);
				else
					nm.SendTestMail(txtTestMessage.Text);

			}
			catch (Exception ex)
			{
				// Any failure, whether from building NotifMail or from sending, is reported with
				// its message and returns early, so the success box is not shown.
				MessageBox.Show(this, string.Format("テストメール送信に失敗しました。\r\n\r\n{0}", ex.Message), "テストメール送信失敗",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			MessageBox.Show(this, "テストメールを送信しました。", "テストメール送信",
				MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// 「閉じる」ボタンクリック時の処理を行います。
		/// </summary>
		/// <param name="sender">
		/// イベント発生元
		/// </param>
		/// <param name="e">
		/// イベントデータ
		/// </param>
		private void btnClose_Click(object sender, EventArgs e)
		{
			// Only row 0 of TestSend is used. A new row is created when the table is empty;
			// otherwise row 0 is overwritten.
			DSSendMailSettings.TestSendDataTable dt = sms.TestSend;
			if (dt.Rows.Count == 0)
			{
				DSSendMailSettings.TestSendRow drNew = dt.NewTestSendRow();
				// The ID is fixed at 1 because only a single test row is kept.
				drNew.TestSendID = 1;
				if (rdoAssignment.Checked == true)
				{
					drNew.SendOption = (int)NotifMail.TestMailSendOption.Assignment;
				}
				else
				{
					drNew.SendOption = (int)NotifMail.TestMailSendOption.Setting;
				}
				// On a new row, empty inputs leave the column null. Load treats null the same as
				// an empty string.
				if (txtTestAddress.Text.Length != 0)
				{
					drNew.TestAddress = Encryption.Encode(txtTestAddress.Text);
				}
				if (txtTestAddDisplay.Text.Length != 0)
				{
					drNew.TestAddDisplay = Encryption.Encode(txtTestAddDisplay.Text);
				}
				if (txtTestMessage.Text.Length != 0)
				{
					drNew.TestMessage = Encryption.Encode(txtTestMessage.Text);
				}
				dt.AddTestSendRow(drNew);
			}
			else
			{
				if (rdoAssignment.Checked == true)
				{
					dt[0].SendOption = (int)NotifMail.TestMailSendOption.Assignment;
				}
				else
				{
					dt[0].SendOption = (int)NotifMail.TestMailSendOption.Setting;
				}
				// On an existing row, an empty input writes an empty string rather than keeping
				// the old encoded value. For example, clearing the address clears the saved one.
				if (txtTestAddress.Text.Length != 0)
				{
					dt[0].TestAddress = Encryption.Encode(txtTestAddress.Text);
				}
				else
					dt[0].TestAddress = string.Empty;
				if (txtTestAddDisplay.Text.Length != 0)
				{
					dt[0].TestAddDisplay = Encryption.Encode(txtTestAddDisplay.Text);
				}
				else
					dt[0].TestAddDisplay = string.Empty;
				if (txtTestMessage.Text.Length != 0)
				{
					dt[0].TestMessage = Encryption.Encode(txtTestMessage.Text);
				}
				else
					dt[0].TestMessage = string.Empty;
			}
			// Settings are saved only through this button, because the form has no closing handler
			// that saves them.
			Close();
		}
	}
}
