/*
 * Sends notification mail listing event log rows, or a test message, using settings fixed at
 * construction. Recipients are an ArrayList of string arrays holding the address at index 0 and
 * the display name at index 1. When SSL is on and the port is 465, both the test and notification
 * paths hand off to the TKMP client. There the headers are built by hand and the connection is
 * encrypted from the start. Every other combination goes through System.Net.Mail with ISO-2022-JP
 * encoded names, subject and body. MakeBody reads the SendItem settings from Notif.xml to choose
 * which fields each event shows.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Collections;
using System.Net;
using System.Net.Mail;
using TKMP.Writer;
using DataAccess;

namespace Common
{
    /// <summary>
    /// メール送信クラス。
    /// </summary>
    public class NotifMail
    {
        /// <summary>テスト送信時の送信先の種類を表します。</summary>
        public enum TestMailSendOption
        {
            /// <summary>送信先要素をテストオプションで指定します。</summary>
            Assignment,
            /// <summary>現在の設定の送信先に送信します。</summary>
            Setting
        }

        // メールサーバ名
        private string host;
        // メールサーバ ポート番号
        private int port = 25;
        // SMTP認証に使用するユーザ名
        private string user;
        // SMTP認証に使用するパスワード
        private string password;
        // メールのSubject
        private string subject = "[NotifEventLog] イベントアラーム";
        // 送信元アドレス
        private string fromAddress;
        // 送信元アドレス名
        private string fromAddressDispName;
        // SSL使用フラグ
        private bool ssl;
        // 送信先リスト
        private System.Collections.ArrayList toAddress;

        /// <summary>
        /// 送信の設定を行うクラスのコンストラクタです。
        /// </summary>
        /// <param name="hostName">メールサーバのホスト名</param>
        /// <param name="portNumber">SMTPポート番号</param>
        /// <param name="fromAdd">送信者アドレス</param>
        /// <param name="fromAddDisp">送信者アドレスの表示名</param>
        /// <param name="toAdd">受信者リスト</param>
        /// <param name="enableSsl">SSL有効フラグ </param>
        public NotifMail(string hostName, int portNumber, string fromAdd, string fromAddDisp,
            ArrayList toAdd, bool enableSsl)
        {
            // This constructor leaves user and password null, so both sending paths connect
            // without authentication; the default port 25 is always overwritten.
            this.host = hostName;
            this.port = portNumber;
            this.fromAddress = fromAdd;
            this.fromAddressDispName = fromAddDisp;
            this.toAddress = toAdd;
            this.ssl = enableSsl;
        }

        /// <summary>
        /// 送信の設定を行うクラスのコンストラクタです。
        /// </summary>
        /// <param name="hostName">メールサーバのホスト名</param>
        /// <param name="portNumber">SMTPポート番号</param>
        /// <param name="fromAdd">送信者アドレス</param>
        /// <param name="fromAddDisp">送信者アドレスの表示名</param>
        /// <param name="toAdd">受信者リスト</param>
        /// <param name="userName">SMTP Auth ユーザー名</param>
        /// <param name="passwordString">SMTP Auth パスワード</param>
        /// <param name="enableSsl">SSL有効フラグ </param>
        public NotifMail(string hostName,int portNumber ,string fromAdd,string fromAddDisp,
                ArrayList toAdd,  string userName, string passwordString, bool enableSsl)
        {
            // A non-null userName, even an empty one, turns on authentication in both sending
            // paths.
            this.host = hostName;
            this.port = portNumber;
            this.fromAddress = fromAdd;
            this.fromAddressDispName = fromAddDisp;
            this.toAddress = toAdd;
            this.user = userName;
            this.password = passwordString;
            this.ssl = enableSsl;
        }

        /// <summary>
        /// テストメッセージを送信します。
        /// </summary>
        /// <param name="testMessage">テストメッセージ</param>
        public void SendTestMail(string testMessage)
        {
            // Uses the configured recipient list, so the empty address and name are never read.
            SendTestMail(TestMailSendOption.Setting, string.Empty, string.Empty, testMessage);
        }

        /// <summary>
        /// テストメッセージを送信します。
        /// </summary>
        /// <param name="testSendOption">テストメッセージの送信先オプションを指定します。</param>
        /// <param name="testAddress">送信オプションに「送信先の指定」を選択したときの送信先の電子メールアドレス</param>
        /// <param name="testAddDisplay">送信オプションに「送信先の指定」を選択したときの送信先の名前</param>
        /// <param name="testMessage">送信するテストメッセージ</param>
        public void SendTestMail(TestMailSendOption testSendOption, string testAddress, string testAddDisplay, string testMessage)
        {
            // SmtpClient's EnableSsl upgrades a plain connection with STARTTLS. A server that
            // expects TLS from the start on port 465 therefore goes to the TKMP path, while SSL on
            // another port, such as 587, stays on this path.
            if (ssl == true && port == 465)
            {
                SendTestMailSslImplicit(testSendOption, testAddress, testAddDisplay, testMessage);
                return;
            }
            SmtpClient smtpClient = new SmtpClient(host, port);
            
            // Credentials are attached only when a user name was given.
            if (user != null)
            {
                smtpClient.Credentials = new NetworkCredential(user, password);
            }

            MailMessage mailMessage = new MailMessage();
            // Display names become ISO-2022-JP encoded words; an empty name gives an empty string,
            // so MailAddress then uses only the address.
            mailMessage.From = new MailAddress(fromAddress, Get_Iso2022Jp_EncodeString(fromAddressDispName));
            if (testSendOption == TestMailSendOption.Assignment)
            {
                // 送信先アドレスの登録
                mailMessage.To.Add(new MailAddress(testAddress, Get_Iso2022Jp_EncodeString(testAddDisplay)));
            }
            else
            {
                // 送信先アドレスの登録
                foreach (string[] strAddress in toAddress)
                {
                    // Each list entry must be a string array of at least two elements; MailAddress
                    // throws FormatException for a malformed address.
                    mailMessage.To.Add(new MailAddress(strAddress[0], Get_Iso2022Jp_EncodeString(strAddress[1])));
                }
            }
            mailMessage.Subject = Get_Iso2022Jp_EncodeString(subject);
            mailMessage.Body = testMessage;
            // The body uses the same ISO-2022-JP encoding as the encoded subject and display
            // names.
            mailMessage.BodyEncoding = System.Text.Encoding.GetEncoding("ISO-2022-JP");
            smtpClient.EnableSsl = ssl;

            try
            {
                smtpClient.Send(mailMessage);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// テストメッセージの送信を行います(SSL Implicit)
        /// </summary>
        /// <param name="testSendOption">「送信オプション指定」の設定値</param>
        /// <param name="testAddress">「送信先の指定」の送信先アドレスのテキストボックスの値</param>
        /// <param name="testAddDisplay">「送信先の指定」の送信先アドレスの表示名のテキストボックスの値</param>
        /// <param name="testMessage">テストメッセージのテキストボックスの値</param>
        private void SendTestMailSslImplicit(TestMailSendOption testSendOption, string testAddress, string testAddDisplay, string testMessage)
        {
            MailWriter mails = new MailWriter();
            mails.FromAddress = this.fromAddress;
            // The sender is set both as FromAddress and in a hand-built "Name <address>" From
            // header.
            mails.Headers.Add("From", string.Format("{0} <{1}>", this.fromAddressDispName, this.fromAddress));
            if (testSendOption == TestMailSendOption.Assignment)
            {
                mails.ToAddressList.Add(testAddress);
                mails.Headers.Add("To", string.Format("{0} <{1}>",testAddDisplay ,testAddress));
            }
            else
            {
                // Each recipient is added to ToAddressList and also gets its own To header.
                foreach (string[] strAddress in this.toAddress)
                {
                    mails.ToAddressList.Add(strAddress[ 0]);
                    mails.Headers.Add("To", string.Format("{0} <{1}>", strAddress[1], strAddress[0]));
                }
            }
            mails.Headers.Add("Subject", this.subject);
            // The body is sent as a text part with the ISO-2022-JP charset and Base64 transfer
            // encoding.
            mails.MainPart = new TKMP.Writer.TextPart(testMessage, TKMP.Writer.Charsets.Iso2022jp, TKMP.Writer.ContentTransferEncodings.Base64);
            TKMP.Net.SmtpClient smtpClient;
            if (user != null)
            {
                // CRAM-MD5 authentication is used only when a user name was given.
                smtpClient = new TKMP.Net.SmtpClient(this.host, this.port,
                    new TKMP.Net.AuthCramMd5(user, password));
            }
            else
            {
                smtpClient = new TKMP.Net.SmtpClient(this.host, this.port);
            }
            smtpClient.AuthenticationProtocol = TKMP.Net.AuthenticationProtocols.SMTPSsl;
            smtpClient.CertificateValidation += new TKMP.Net.CertificateValidationHandler(smtpClient_CertificateValidation);

            // A failed connection ends with an exception before any mail is sent.
            if (smtpClient.Connect() == false)
            {
                throw new Exception("SSL通信で接続できませんでした。");
            }
            smtpClient.SendMail(mails);
            smtpClient.Close();            
        }

        /// <summary>メールのSubjectを取得・設定します。</summary>
        public string Subject
        {
            // Read at send time by every path; the System.Net.Mail path encodes it, while the TKMP
            // path puts it into the header as given.
            get { return this.subject; }
            set { this.subject = value; }
        }

        /// <summary>Subjectの文字列のエンコード処理を行います</summary>
        public static string Get_Iso2022Jp_EncodeString(string targetString)
        {
            string strAns = string.Empty;
            // Wraps the ISO-2022-JP bytes in Base64 as "=?iso-2022-jp?B?…?="; an empty string
            // returns empty, and a null string throws on Length.
            if (targetString.Length > 0)
            {
                strAns = string.Format("=?iso-2022-jp?B?{0}?=", Convert.ToBase64String(System.Text.Encoding.GetEncoding("ISO-2022-JP").GetBytes(targetString)));
            }
            return strAns;
        }

        /// <summary>
        /// DataSetから送信するメールを作成します。
        /// SSLを使用するか否かで送信物を変更する処理を持っています。
        /// </summary>
        /// <param name="dsEventLog">送信するイベントログのデータセット</param>
        public void SendMail(DSEventLog dsEventLog)
        {
            // Same routing as SendTestMail: only SSL together with port 465 uses the TKMP client.
            if (ssl == true && port == 465)
            {
                SendMailSslImplicit(dsEventLog);
                return;
            }
            SmtpClient smtpClient = new SmtpClient(host, port);

            if ( user!=null)
            {
                smtpClient.Credentials = new NetworkCredential(user, password);
            }

            MailMessage mailMessage = new MailMessage();
            mailMessage.From = new MailAddress(fromAddress, Get_Iso2022Jp_EncodeString(fromAddressDispName));
            foreach (string[] strAddress in toAddress)
            {
                mailMessage.To.Add(new MailAddress(strAddress[0], Get_Iso2022Jp_EncodeString(strAddress[1])));
            }
            mailMessage.Subject = Get_Iso2022Jp_EncodeString(subject);
            // The body lists every row of dsEventLog; no further filtering happens here.
            mailMessage.Body = this.MakeBody(dsEventLog);
            mailMessage.BodyEncoding = System.Text.Encoding.GetEncoding("ISO-2022-JP");
            smtpClient.EnableSsl = ssl;

            try
            {
                smtpClient.Send(mailMessage);
            }
            catch
            {
                throw;
            }
            mailMessage.Dispose();
        }

        /// <summary>
        ///  SSL通信を行う場合のメール送信処理
        /// </summary>
        /// <param name="dsEventLog">送信するメールの内容が入ったデータセット</param>
        private void SendMailSslImplicit(DSEventLog dsEventLog)
        {
            MailWriter mails = new MailWriter();
            mails.FromAddress = this.fromAddress;
            mails.Headers.Add("From", string.Format("{0} <{1}>", this.fromAddressDispName, this.fromAddress));
            foreach (string[] strAddress in this.toAddress)
            {
                mails.ToAddressList.Add(strAddress[0]);
                mails.Headers.Add("To", string.Format("{0} <{1}>", strAddress[1], strAddress[0]));
            }
            mails.Headers.Add("Subject", this.subject);
            // Same body text as the System.Net.Mail path, built by MakeBody from the same data
            // set.
            mails.MainPart = new TKMP.Writer.TextPart(this.MakeBody(dsEventLog), TKMP.Writer.Charsets.Iso2022jp, TKMP.Writer.ContentTransferEncodings.Base64);
            TKMP.Net.SmtpClient smtpClient;
            if (user != null)
            {
                smtpClient = new TKMP.Net.SmtpClient(this.host, this.port,
                    new TKMP.Net.AuthCramMd5(user, password));
            }
            else
            {
                smtpClient = new TKMP.Net.SmtpClient(this.host, this.port);
            }
            smtpClient.AuthenticationProtocol = TKMP.Net.AuthenticationProtocols.SMTPSsl;
            smtpClient.CertificateValidation += new TKMP.Net.CertificateValidationHandler(smtpClient_CertificateValidation);

            if (smtpClient.Connect() == false)
            {
                throw new Exception("SSL通信で接続できませんでした。");
            }
            smtpClient.SendMail(mails);
            smtpClient.Close();            
        }

        /// <summary>SSL通信(Impl.)を行う際にサーバの証明書の検証で問題があれば、接続を中止する。</summary>
        private void smtpClient_CertificateValidation(object sender, TKMP.Net.CertificateValidationArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// 本文を作成する
        /// DSNotifから、送信内容を絞り込む
        /// </summary>
        /// <param name="dsEventLog">送信するメールに記載するイベントログのデータセット</param>
        private string MakeBody(DSEventLog dsEventLog)
        {
            // DSNotifからデータの取り出し
            DataAccess.DSNotif ds = new DataAccess.DSNotif();
            // The file is optional and read errors are ignored; if no SendItem row results, the
            // defaults below apply.
            if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\Notif.xml") == true)
            {
                try
                {
                    ds.ReadXml(AppDomain.CurrentDomain.BaseDirectory + "\\Notif.xml");
                }
                catch
                {
                }
            }
            DSNotif.SendItemDataTable dt = ds.SendItem;
            DSNotif.SendItemRow row;
            // イベントログの定義
            if (dt.Count == 0)
            {
                // Default row that shows every field; it is added only to this local data set and
                // never saved.
                row = dt.NewSendItemRow();
                row.SendItemID = 1;
                row.TimeWritten = true;
                row.EventType = true;
                row.MachineName = true;
                row.UserName = true;
                row.Source = true;
                row.Category = true;
                row.InstanceID = true;
                row.Message = true;
                dt.AddSendItemRow(row);
            }
            else
            {
                // Only the first SendItem row decides the fields, even if the file holds more.
                row = dt[0];
            }

            StringBuilder sb = new StringBuilder();
            // 件数を入力
            sb.Append("対象イベント件数 : ");
            // Three rows give "対象イベント件数 : 3" followed by a blank line.
            sb.Append((dsEventLog.EventLog).Rows.Count.ToString());
            sb.Append("\r\n\r\n");
            foreach (DSEventLog.EventLogRow eventRow in dsEventLog.EventLog)
            {
                if (row.TimeWritten == true)
                {
                    sb.Append("日時 : ");
                    sb.Append(eventRow.TimeWritten);
                    sb.Append("\r\n");
                }
                if (row.EventType == true)
                {
                    sb.Append("イベントの種類 : ");
                    // Converts the stored LogType position back to its Japanese label; a number
                    // outside 0–4 prints as empty.
                    sb.Append(EventType.GetValueEventType((EventType.LogType)eventRow.EventType));
                    sb.Append("\r\n");
                }
                if (row.MachineName == true)
                {
                    sb.Append("コンピュータ : ");
                    sb.Append(eventRow.MachineName);
                    sb.Append("\r\n");
                }
                if (row.UserName == true)
                {
                    sb.Append("ユーザー : ");
                    sb.Append(eventRow.UserName);
                    sb.Append("\r\n");
                }
                if (row.Source == true)
                {
                    sb.Append("ソース : ");
                    sb.Append(eventRow.Source);
                    sb.Append("\r\n");
                }
                if (row.Category == true)
                {
                    sb.Append("カテゴリー : ");
                    // Prints the category number, a space, then the category name.
                    sb.Append(eventRow.CategoryNumber);
                    sb.Append(" ");
                    sb.Append(eventRow.Category);
                    sb.Append("\r\n");
                }
                if (row.InstanceID == true)
                {
                    sb.Append("イベントID : ");
                    sb.Append(eventRow.InstanceID);
                    // The double line break separates the header fields from the message text that
                    // follows.
                    sb.Append("\r\n\r\n");
                }
                if (row.Message == true)
                {
                    sb.Append(eventRow.Message);
                }
                // Each event ends with a dashed separator line surrounded by blank lines.
                sb.Append("\r\n\r\n");
                sb.Append("--------------------------------------------------");
                sb.Append("\r\n\r\n\r\n");
             }
            return sb.ToString();
        }
    }
}
