/*
 * Shared setup for the screen and service tests. It covers the folders holding the settings files
 * and writing test event log entries, then reading back those logged by the service. It also finds
 * mails the loopback server stores in a folder and writes the service's settings files directly.
 * The assembly attribute turns off parallel test runs, since all tests delete and write the same
 * files and read the same log and mail folder. Settings are written in the same encoded form the
 * screen saves, with empty strings left unencoded.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using DataAccess;
using MimeKit;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NotifEventLog.Tests
{
    /// <summary>
    /// テストの環境: 設定ファイルの置き場所、イベントログ、ループバックのメールサーバー（tests/mailserver.py）。
    /// </summary>
    internal static class TestEnv
    {
        public const string User = "testuser";
        /// <summary>
        /// Used as the SMTP password only when WriteSettings gets a non-empty user.
        /// </summary>
        public const string Password = "testpass";

        /// <summary>サービスと Common が設定ファイルを読むフォルダー</summary>
        public static string ServiceDir
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        /// <summary>設定画面が設定ファイルを書くフォルダー</summary>
        public static string ScreenDir
        {
            get { return System.Windows.Forms.Application.StartupPath; }
        }

        public static string MailDir
        {
            // The folder comes from the TEST_MAILDIR variable; when that is not set, Path.Combine
            // throws ArgumentNullException.
            get { return Path.Combine(Environment.GetEnvironmentVariable("TEST_MAILDIR"), "new"); }
        }

        /// <summary>両方のフォルダーから設定ファイルを消します。</summary>
        public static void Reset()
        {
            // File.Delete does not throw for a missing file, so a reset with nothing saved still
            // works.
            foreach (string dir in new[] { ServiceDir, ScreenDir })
            {
                File.Delete(Path.Combine(dir, "SendMailSettings.xml"));
                File.Delete(Path.Combine(dir, "Notif.xml"));
            }
        }

        public static string NewMarker()
        {
            // The N format gives 32 hex digits without hyphens, so each marker is unique and easy
            // to search for in message bodies.
            return "marker-" + Guid.NewGuid().ToString("N");
        }

        /// <summary>Application ログにテスト用のエントリを書きます。</summary>
        public static void WriteEvent(string message, EventLogEntryType type)
        {
            EventLog.WriteEntry("NotifEventLogTest", message, type);
        }

        /// <summary>Application ログのエントリ数</summary>
        public static int EntryCount()
        {
            // Taken as the starting index that ServiceEntries skips.
            return new EventLog("Application").Entries.Count;
        }

        /// <summary>from 番目以降に NotifEventLog が書いたエントリ</summary>
        public static EventLogEntry[] ServiceEntries(int from)
        {
            // Skips the first from entries and keeps those whose source is NotifEventLog, which
            // leaves out the entries WriteEvent writes under NotifEventLogTest.
            return new EventLog("Application").Entries.Cast<EventLogEntry>().Skip(from)
                .Where(e => e.Source == "NotifEventLog").ToArray();
        }

        /// <summary>本文に marker を含む受信メール（無ければ null）</summary>
        public static MimeMessage FindMail(string marker)
        {
            // Polls the folder up to 20 times with 100 ms pauses, about two seconds, because the
            // mail may arrive after the send returns. Every file is parsed again each round, and a
            // missing text body counts as empty.
            for (int i = 0; i < 20; i++)
            {
                if (Directory.Exists(MailDir))
                {
                    foreach (string file in Directory.GetFiles(MailDir))
                    {
                        MimeMessage message = MimeMessage.Load(file);
                        if ((message.TextBody ?? string.Empty).Contains(marker))
                        {
                            return message;
                        }
                    }
                }
                Thread.Sleep(100);
            }
            return null;
        }

        /// <summary>サービス用の SendMailSettings.xml を書きます（画面と同じく暗号化）。</summary>
        public static void WriteSettings(int port, bool ssl, string user = "", string server = "127.0.0.1",
            string from = "from@example.com", string subject = "", params string[] toAddresses)
        {
            DSSendMailSettings sms = new DSSendMailSettings();
            DSSendMailSettings.SMTPSettingRow row = sms.SMTPSetting.NewSMTPSettingRow();
            row.SMTPSettingID = 1;
            row.SMTPServer = Encode(server);
            row.Port = port;
            row.SMTPAuthUser = Encode(user);
            // The password is stored only when a user is given, so a call without user leaves both
            // login fields empty.
            row.SMTPAuthPass = Encode(user.Length == 0 ? string.Empty : Password);
            row.FromAddress = Encode(from);
            row.FromAddDisplay = Encode("通知サービス");
            row.Subject = Encode(subject);
            // SSL is always encoded, because its text, True or False, is never empty.
            row.SSL = Common.Encryption.Encode(ssl.ToString());
            sms.SMTPSetting.AddSMTPSettingRow(row);
            foreach (string to in toAddresses.Length == 0 ? new[] { "admin@example.com" } : toAddresses)
            {
                DSSendMailSettings.SendListRow dr = sms.SendList.NewSendListRow();
                dr.ToAddress = Common.Encryption.Encode(to);
                dr.ToAddDisplay = Common.Encryption.Encode("管理者");
                sms.SendList.AddSendListRow(dr);
            }
            sms.WriteXml(Path.Combine(ServiceDir, "SendMailSettings.xml"));
        }

        private static string Encode(string value)
        {
            // Empty values stay empty strings instead of being encoded, so the service sees no
            // server or From address in the skip cases of the service tests.
            return value.Length == 0 ? string.Empty : Common.Encryption.Encode(value);
        }

        /// <summary>
        /// Notif.xml を書きます。filters は (ANDOR, Item, Filter, Value) の組、ANDOR が null なら先頭行。
        /// </summary>
        public static DSNotif WriteNotif(bool enabled, bool filterDetail, string detailQuery, params object[][] filters)
        {
            // Builds notification 1 with an optional detail-query row first, then one row per
            // filter tuple. FilterIDs are the row count plus one, so a detail query and two
            // filters get IDs 1, 2 and 3, and every Filter row is then linked to notification 1
            // through Notif_Filter.
            DSNotif ds = new DSNotif();
            DSNotif.NotifRow notif = ds.Notif.NewNotifRow();
            notif.NotifID = 1;
            notif.Name = string.Empty;
            notif.Enabled = enabled;
            notif.FilterDetail = filterDetail;
            ds.Notif.AddNotifRow(notif);
            if (detailQuery != null)
            {
                DSNotif.FilterRow detail = ds.Filter.NewFilterRow();
                detail.FilterID = ds.Filter.Count + 1;
                detail.DetailQuery = detailQuery;
                ds.Filter.AddFilterRow(detail);
            }
            foreach (object[] f in filters)
            {
                DSNotif.FilterRow row = ds.Filter.NewFilterRow();
                row.FilterID = ds.Filter.Count + 1;
                // A null ANDOR leaves the column null, as the screen saves the first row.
                if (f[0] != null)
                {
                    row.ANDOR = (int)f[0];
                }
                row.Item = (int)f[1];
                row.Filter = (int)f[2];
                row.Value = (string)f[3];
                ds.Filter.AddFilterRow(row);
            }
            foreach (DSNotif.FilterRow row in ds.Filter)
            {
                DSNotif.Notif_FilterRow nf = ds.Notif_Filter.NewNotif_FilterRow();
                nf.NotifID = 1;
                nf.FilterID = row.FilterID;
                ds.Notif_Filter.AddNotif_FilterRow(nf);
            }
            ds.WriteXml(Path.Combine(ServiceDir, "Notif.xml"));
            return ds;
        }

        /// <summary>Filter の 1 行（ANDOR、項目、条件、値）</summary>
        public static object[] Filter(Common.FilterQuery.AndOr? andOr, Common.FilterQuery.EventItem item, int filter, string value)
        {
            // Enums are stored as ints and a null andOr stays null, while the filter operator is
            // passed as its raw int.
            return new object[] { andOr.HasValue ? (object)(int)andOr.Value : null, (int)item, filter, value };
        }

        public static ArrayList ToList(params string[] addresses)
        {
            // Pairs each address with the display name 宛先 as a two-element string array.
            ArrayList list = new ArrayList();
            foreach (string address in addresses)
            {
                list.Add(new[] { address, "宛先" });
            }
            return list;
        }
    }
}
