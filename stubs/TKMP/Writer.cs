// TKMP の代替（スタブ）: TKMP.Writer のうち NotifMail が使う部分だけを持ち、
// メッセージの組み立ては SmtpClient.SendMail が MimeKit で行います。
using System.Collections.Generic;
using System.Collections.Specialized;

namespace TKMP.Writer
{
    /// <summary>本文の文字コード</summary>
    public enum Charsets
    {
        /// <summary>ISO-2022-JP</summary>
        Iso2022jp
    }

    /// <summary>本文の転送エンコーディング</summary>
    public enum ContentTransferEncodings
    {
        /// <summary>Base64</summary>
        Base64
    }

    /// <summary>テキストの本文（文字コード、転送エンコーディングは上の一つずつのみ）</summary>
    public class TextPart
    {
        public TextPart(string text, Charsets charset, ContentTransferEncodings encoding)
        {
            // Charset and encoding are ignored here, unlike in TKMP; SendMail always encodes the
            // body as ISO-2022-JP in Base64.
            this.Text = text;
        }

        public string Text { get; private set; }
    }

    /// <summary>送信するメール</summary>
    public class MailWriter
    {
        private NameValueCollection headers = new NameValueCollection();
        private List<string> toAddressList = new List<string>();

        /// <summary>エンベロープの送信元アドレス</summary>
        public string FromAddress { get; set; }

        /// <summary>ヘッダー（From、To、Subject）</summary>
        public NameValueCollection Headers
        {
            get { return this.headers; }
        }

        /// <summary>エンベロープの送信先アドレス</summary>
        public List<string> ToAddressList
        {
            get { return this.toAddressList; }
        }

        /// <summary>本文</summary>
        public TextPart MainPart { get; set; }
    }
}
