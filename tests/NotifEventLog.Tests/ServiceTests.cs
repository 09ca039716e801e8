/*
 * Runs the NotifEventLog service class inside the test process, against settings files, the
 * Application event log and the loopback mail server. The constructor clears the settings files,
 * creates the service and stops its timNotifEL timer. The start and timer handlers then run only
 * when a test calls the non-public OnStart and timNotifEL_Elapsed through reflection. Tests write
 * the settings with TestEnv, then check the entries the service logged since the test began and
 * the mails found by marker.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using Common;
using DataAccess;
using MimeKit;
using Xunit;

namespace NotifEventLog.Tests
{
    /// <summary>
    /// サービス NotifEventLog: 開始（OnStart）とタイマーの処理を、イベントログとループバックのメールサーバーで動かします。
    /// </summary>
    public class ServiceTests
    {
        private readonly NotifEventLog service;
        /// <summary>
        /// Field initializers run before the constructor body, so the count is taken before the
        /// service exists, and ServiceEntries(started) returns only entries written during this
        /// test.
        /// </summary>
        private readonly int started = TestEnv.EntryCount();

        public ServiceTests()
        {
            TestEnv.Reset();
            this.service = new NotifEventLog();
            // テスト中に 1 分ごとの処理が走らないよう、タイマーは止めて直接呼ぶ
            ((System.Timers.Timer)this.Field("timNotifEL")).Stop();
        }

        /// <summary>
        /// Reads a non-public instance field by name; an unknown name makes GetField return null,
        /// and the GetValue call then throws.
        /// </summary>
        private object Field(string name)
        {
            return typeof(NotifEventLog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.service);
        }

        private void Call(string method, params object[] args)
        {
            try
            {
                // Reflection wraps any exception from the invoked method in
                // TargetInvocationException, and rethrowing the inner one lets a test see the
                // service's own exception.
                typeof(NotifEventLog).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this.service, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        private void Start()
        {
            // The string array is wrapped in an object array so it is passed as OnStart's single
            // argument, not spread as the argument list.
            this.Call("OnStart", new object[] { new string[0] });
        }

        private void Tick()
        {
            // The handler gets null for both the sender and the event arguments.
            this.Call("timNotifEL_Elapsed", null, null);
        }

        [Fact]
        public void S1_StartWarnsWithoutSettingsAndLoadsThemOtherwise()
        {
            // With no settings file OnStart logs exactly one warning.
            this.Start();
            EventLogEntry warning = Assert.Single(TestEnv.ServiceEntries(this.started));
            Assert.Equal(EventLogEntryType.Warning, warning.EntryType);
            Assert.StartsWith("NotifEventLog起動中に問題が発生しました。", warning.Message);

            TestEnv.WriteSettings(2525, false);
            // Once the settings are written, a second start adds no entry and holds the loaded
            // settings, still encoded, in its sms field.
            this.Start();
            Assert.Single(TestEnv.ServiceEntries(this.started));
            DSSendMailSettings sms = (DSSendMailSettings)this.Field("sms");
            Assert.Equal("127.0.0.1", Encryption.Decode(sms.SMTPSetting[0].SMTPServer));
        }

        [Fact]
        public void S2_TickMailsTheNewEntriesAndLogsTheSend()
        {
            TestEnv.WriteSettings(2525, false);
            string marker = TestEnv.NewMarker();
            TestEnv.WriteEvent(marker, EventLogEntryType.Error);

            // One direct tick collects the new error entry and mails it.
            this.Tick();

            MimeMessage mail = TestEnv.FindMail(marker);
            Assert.NotNull(mail);
            // The subject written to the settings is empty, so the mail carries the default
            // subject, and the recipient is WriteSettings' default admin address.
            Assert.Equal("[NotifEventLog] イベントアラーム", mail.Subject);
            Assert.Equal("admin@example.com", ((MailboxAddress)mail.To[0]).Address);
            Assert.Equal("管理者", mail.To[0].Name);
            Assert.Contains("イベントの種類 : エラー", mail.TextBody);
            Assert.Contains("ソース : NotifEventLogTest", mail.TextBody);
            // The send itself is logged as a single information entry.
            EventLogEntry sent = Assert.Single(TestEnv.ServiceEntries(this.started));
            Assert.Equal(EventLogEntryType.Information, sent.EntryType);
            Assert.StartsWith("イベントログ通知メールを送信しました。\r\n\r\n対象イベント件数 : ", sent.Message);
        }

        [Fact]
        public void S3_TickMailsOverSslOnPort465WithCramMd5()
        {
            // Port 465 with SSL and the test user's login, whose password WriteSettings fills with
            // TestEnv.Password.
            TestEnv.WriteSettings(465, true, TestEnv.User, subject: "SSL 通知", toAddresses: "ssl@example.com");
            string marker = TestEnv.NewMarker();
            TestEnv.WriteEvent(marker, EventLogEntryType.Warning);

            this.Tick();

            MimeMessage mail = TestEnv.FindMail(marker);
            Assert.NotNull(mail);
            Assert.Equal("SSL 通知", mail.Subject);
            // The sender name is the fixed display name WriteSettings stores.
            Assert.Equal("通知サービス", mail.From[0].Name);
            Assert.Equal("ssl@example.com", ((MailboxAddress)mail.To[0]).Address);
            Assert.Contains("イベントの種類 : 警告", mail.TextBody);
        }

        [Fact]
        public void TickSkipsOrReportsWhatItCannotSend()
        {
            // 設定ファイルが無い: 警告だけ
            string marker = TestEnv.NewMarker();
            TestEnv.WriteEvent(marker, EventLogEntryType.Error);
            this.Tick();
            EventLogEntry warning = Assert.Single(TestEnv.ServiceEntries(this.started));
            Assert.Equal(EventLogEntryType.Warning, warning.EntryType);
            Assert.StartsWith("イベント取得、通知送信の処理中に問題が発生しました。", warning.Message);

            // SMTP サーバー、送信元アドレスが無い: 何もしない
            TestEnv.WriteSettings(2525, false, server: "");
            this.Tick();
            TestEnv.WriteSettings(2525, false, from: "");
            this.Tick();
            // フィルターで何も残らない: 送信しない
            TestEnv.WriteSettings(2525, false);
            // The only filter asks for a message containing a fresh marker that no entry has, so
            // nothing is left to send.
            TestEnv.WriteNotif(true, false, null, TestEnv.Filter(null, FilterQuery.EventItem.Message, 2, TestEnv.NewMarker()));
            this.Tick();
            Assert.Null(TestEnv.FindMail(marker));
            Assert.Single(TestEnv.ServiceEntries(this.started));

            // 送信に失敗: エラーを記録
            TestEnv.Reset();
            // Reset deletes only the files, not the log entries, so the Contains check looks for
            // the error among all entries since the start; port 2599 is expected to make the send
            // fail.
            TestEnv.WriteSettings(2599, false);
            this.Tick();
            Assert.Contains(TestEnv.ServiceEntries(this.started), e => e.EntryType == EventLogEntryType.Error
                && e.Message.StartsWith("メール通知送信中にエラーが発生しました。"));
        }
    }
}
