// TKMP の代替（スタブ）: TKMP.Net のうち NotifMail が使う部分だけを持ち、
// 送信は MailKit に任せます。
using System;
using System.Linq;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using MailKit.Security;
using MimeKit;
using TKMP.Writer;

namespace TKMP.Net
{
    /// <summary>接続の方式</summary>
    public enum AuthenticationProtocols
    {
        /// <summary>平文</summary>
        None,
        /// <summary>接続時から SSL</summary>
        SMTPSsl
    }

    /// <summary>サーバー証明書の検証で問題があったときのイベント</summary>
    public delegate void CertificateValidationHandler(object sender, CertificateValidationArgs e);

    /// <summary>サーバー証明書の検証イベントの引数</summary>
    public class CertificateValidationArgs : EventArgs
    {
        public CertificateValidationArgs()
        {
            this.Cancel = true;
        }

        /// <summary>true のとき接続を中止します。</summary>
        public bool Cancel { get; set; }
    }

    /// <summary>CRAM-MD5 による SMTP 認証</summary>
    public class AuthCramMd5
    {
        public AuthCramMd5(string userName, string password)
        {
            this.UserName = userName;
            this.Password = password;
        }

        public string UserName { get; private set; }

        public string Password { get; private set; }
    }

    /// <summary>SMTP クライアント</summary>
    public class SmtpClient
    {
        private MailKit.Net.Smtp.SmtpClient client = new MailKit.Net.Smtp.SmtpClient();
        private string host;
        private int port;
        private AuthCramMd5 auth;

        public SmtpClient(string host, int port)
        {
            this.host = host;
            this.port = port;
            this.client.ServerCertificateValidationCallback = this.ValidateCertificate;
        }

        public SmtpClient(string host, int port, AuthCramMd5 auth)
            : this(host, port)
        {
            this.auth = auth;
        }

        /// <summary>接続の方式</summary>
        public AuthenticationProtocols AuthenticationProtocol { get; set; }

        /// <summary>サーバー証明書の検証で問題があったとき</summary>
        public event CertificateValidationHandler CertificateValidation;

        /// <summary>接続し、認証があれば認証します。できたとき true を返します。</summary>
        public bool Connect()
        {
            try
            {
                this.client.Connect(this.host, this.port,
                    this.AuthenticationProtocol == AuthenticationProtocols.SMTPSsl ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.None);
                if (this.auth != null)
                {
                    this.client.Authenticate(new SaslMechanismCramMd5(this.auth.UserName, this.auth.Password));
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>メールを送信します。</summary>
        public void SendMail(MailWriter mail)
        {
            MimeMessage message = new MimeMessage();
            message.From.AddRange(InternetAddressList.Parse(mail.Headers["From"]));
            foreach (string to in mail.Headers.GetValues("To") ?? new string[0])
            {
                message.To.AddRange(InternetAddressList.Parse(to));
            }
            message.Subject = mail.Headers["Subject"];

            MimeKit.TextPart body = new MimeKit.TextPart("plain");
            body.SetText(System.Text.Encoding.GetEncoding("iso-2022-jp"), mail.MainPart.Text);
            body.ContentTransferEncoding = ContentEncoding.Base64;
            message.Body = body;

            this.client.Send(message, new MailboxAddress(string.Empty, mail.FromAddress),
                mail.ToAddressList.Select(address => new MailboxAddress(string.Empty, address)));
        }

        /// <summary>切断します。</summary>
        public void Close()
        {
            if (this.client.IsConnected)
            {
                this.client.Disconnect(true);
            }
            this.client.Dispose();
        }

        private bool ValidateCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            if (errors == SslPolicyErrors.None)
            {
                return true;
            }
            CertificateValidationArgs e = new CertificateValidationArgs();
            if (this.CertificateValidation != null)
            {
                this.CertificateValidation(this, e);
            }
            return !e.Cancel;
        }
    }
}
