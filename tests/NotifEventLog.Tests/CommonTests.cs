/*
 * Exercises the Common code end to end. Events are written to the Windows event log, filters or a
 * detail query are saved to Notif.xml, and the collector's output is filtered by a unique marker
 * so that other log entries do not disturb the assertions. Mail tests send through NotifMail and
 * fetch the received message by its marker to check body, recipients, subject and sender. The
 * constructor resets the shared environment before each test.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Common;
using DataAccess;
using MimeKit;
using Xunit;

namespace NotifEventLog.Tests
{
    /// <summary>
    /// Common: フィルターの組み立て、詳細クエリー、暗号化、メールの本文と送信先、SSL の送信。
    /// </summary>
    public class CommonTests
    {
        public CommonTests()
        {
            TestEnv.Reset();
        }

        /// <summary>サービスと同じく直近 1 分のイベントを収集し、marker を含むメッセージを返します。</summary>
        private static string[] Collect(string marker, bool detail)
        {
            DSEventLog ds = new DSEventLog();
            // The marker filter and the sort make the result independent of other log entries and
            // of read order; each message starts with a digit, so messages sort by that prefix.
            new EventLogCollector(60000d).CollectEventLog(ds, detail);
            return ds.EventLog.Cast<DSEventLog.EventLogRow>().Select(r => r.Message)
                .Where(m => m.Contains(marker)).OrderBy(m => m).ToArray();
        }

        [Fact]
        public void FilterRowsBuildTheQueryWithAndOrLikeQuotesAndEventTypeNumbers()
        {
            string m = TestEnv.NewMarker();
            TestEnv.WriteEvent("1 " + m + " it's here", EventLogEntryType.Error);
            TestEnv.WriteEvent("2 " + m + " it's here", EventLogEntryType.Warning);
            TestEnv.WriteEvent("3 " + m + " other", EventLogEntryType.Information);
            TestEnv.WriteEvent("4 " + m + " rest", EventLogEntryType.Information);
            // Entry 1 (Error) and entry 3 are expected. Entry 2 has the same text as entry 1, so
            // it is dropped only for its type, and entry 4 is dropped for its text. The value also
            // carries a single quote, so the built expression must cope with a quote inside a
            // value.
            DSNotif notif = TestEnv.WriteNotif(true, false, null,
                TestEnv.Filter(null, FilterQuery.EventItem.Message, 2, m + " it's"),
                TestEnv.Filter(FilterQuery.AndOr.AND, FilterQuery.EventItem.EventType, 0, ((int)EventType.LogType.Error).ToString()),
                TestEnv.Filter(FilterQuery.AndOr.OR, FilterQuery.EventItem.Message, 2, m + " other"));

            Assert.Equal(new[] { "1 " + m + " it's here", "3 " + m + " other" }, Collect(m, false));

            // 後に無効な通知設定があっても、有効な通知設定のフィルターで選ぶ
            DSNotif.NotifRow disabled = notif.Notif.NewNotifRow();
            disabled.NotifID = 2;
            disabled.Name = string.Empty;
            disabled.Enabled = false;
            notif.Notif.AddNotifRow(disabled);
            notif.WriteXml(Path.Combine(TestEnv.ServiceDir, "Notif.xml"));
            Assert.Equal(new[] { "1 " + m + " it's here", "3 " + m + " other" }, Collect(m, false));
        }

        [Fact]
        public void NumberAndNotLikeFiltersCompare()
        {
            string m = TestEnv.NewMarker();
            // The entries are written with instance IDs 50, 150 and 150, and only b is expected: a
            // drops out on the InstanceID condition against 100, and c drops out on its skip text.
            EventLog.WriteEntry("NotifEventLogTest", "a " + m, EventLogEntryType.Information, 50);
            EventLog.WriteEntry("NotifEventLogTest", "b " + m, EventLogEntryType.Information, 150);
            EventLog.WriteEntry("NotifEventLogTest", "c " + m + " skip", EventLogEntryType.Information, 150);
            TestEnv.WriteNotif(true, false, null,
                TestEnv.Filter(null, FilterQuery.EventItem.InstanceID, 6, "100"),
                TestEnv.Filter(FilterQuery.AndOr.AND, FilterQuery.EventItem.Message, 7, "skip"));

            Assert.Equal(new[] { "b " + m }, Collect(m, false));
        }

        [Theory]
        [InlineData("missing")]
        [InlineData("unreadable")]
        [InlineData("disabled")]
        [InlineData("no filters")]
        public void WithoutAUsableFilterEveryEntryIsCollected(string notif)
        {
            string m = TestEnv.NewMarker();
            TestEnv.WriteEvent(m, EventLogEntryType.Information);
            string path = Path.Combine(TestEnv.ServiceDir, "Notif.xml");
            // In this test the missing case writes no file, unreadable leaves an unclosed XML
            // document, disabled saves a filter only under a switched-off notification, and no
            // filters saves an enabled notification with none. Each case must still collect the
            // entry.
            switch (notif)
            {
                case "unreadable":
                    File.WriteAllText(path, "<DSNotif><Notif>");
                    break;
                case "disabled":
                    TestEnv.WriteNotif(false, false, null, TestEnv.Filter(null, FilterQuery.EventItem.Message, 0, "none"));
                    break;
                case "no filters":
                    TestEnv.WriteNotif(true, false, null);
                    break;
            }

            Assert.Equal(new[] { m }, Collect(m, false));
        }

        [Fact]
        public void DetailQuerySelectsAndABadOneFails()
        {
            string m = TestEnv.NewMarker();
            TestEnv.WriteEvent("1 " + m, EventLogEntryType.Error);
            TestEnv.WriteEvent("2 " + m, EventLogEntryType.Warning);
            // Only the second entry is expected, so the EventType part of the query is what
            // separates the two entries that share the marker.
            TestEnv.WriteNotif(true, true, "Message LIKE '%" + m + "%' AND EventType = 1");

            Assert.Equal(new[] { "2 " + m }, Collect(m, true));
            // A LIKE with no pattern cannot be parsed, and the test expects the failure to surface
            // as an exception rather than as an empty result.
            Assert.ThrowsAny<Exception>(() => new EventLogCollector(60000d).CollectEventLogTest(new DSEventLog(), "Message LIKE"));
        }

        [Fact]
        public void EncryptionRoundTrips()
        {
            string encoded = Encryption.Encode("送信者 <from@example.com>");

            // The encoded text must not show the address in plain form, and decoding must return
            // the exact input, Japanese characters included.
            Assert.DoesNotContain("from@example.com", encoded);
            Assert.Equal("送信者 <from@example.com>", Encryption.Decode(encoded));
        }

        /// <summary>
        /// Builds a one-row event set with fixed values so the mail tests do not depend on the real
        /// event log; CategoryNumber 7 and Category cat are expected to appear together in the
        /// body.
        /// </summary>
        private static DSEventLog OneEvent(string message)
        {
            DSEventLog ds = new DSEventLog();
            DSEventLog.EventLogRow row = ds.EventLog.NewEventLogRow();
            row.EventLogID = 1;
            row.TimeWritten = new DateTime(2026, 1, 2, 3, 4, 5);
            row.EventType = (int)EventType.LogType.FailureAudit;
            row.MachineName = "host";
            row.UserName = "user";
            row.Source = "src";
            row.Category = "cat";
            row.CategoryNumber = 7;
            row.InstanceID = 1234;
            row.Message = message;
            ds.EventLog.AddEventLogRow(row);
            return ds;
        }

        [Fact]
        public void MailBodyListsTheSelectedItems()
        {
            string m = TestEnv.NewMarker();
            DSNotif notif = TestEnv.WriteNotif(true, false, null);
            DSNotif.SendItemRow items = notif.SendItem.NewSendItemRow();
            items.TimeWritten = false;
            items.EventType = true;
            items.MachineName = false;
            items.UserName = false;
            items.Source = true;
            items.Category = true;
            items.InstanceID = false;
            items.Message = true;
            notif.SendItem.AddSendItemRow(items);
            notif.WriteXml(Path.Combine(TestEnv.ServiceDir, "Notif.xml"));

            // For one FailureAudit event with four flags set, the body is expected to show the
            // count, the type label, the source and the category number followed by its name, and
            // to omit the date, computer, user and event ID labels.
            new NotifMail("127.0.0.1", 2525, "from@example.com", "", TestEnv.ToList("to@example.com"), false).SendMail(OneEvent(m));

            string body = TestEnv.FindMail(m).TextBody;
            Assert.Contains("対象イベント件数 : 1", body);
            Assert.Contains("イベントの種類 : 失敗の監査", body);
            Assert.Contains("ソース : src", body);
            Assert.Contains("カテゴリー : 7 cat", body);
            Assert.DoesNotContain("日時", body);
            Assert.DoesNotContain("コンピュータ", body);
            Assert.DoesNotContain("ユーザー", body);
            Assert.DoesNotContain("イベントID", body);
        }

        [Fact]
        public void TestMailGoesToTheAssignedAddressOrToTheList()
        {
            NotifMail mail = new NotifMail("127.0.0.1", 2525, "from@example.com", "送信者", TestEnv.ToList("a@example.com", "b@example.com"), false);
            string assigned = TestEnv.NewMarker();
            string setting = TestEnv.NewMarker();

            // The Assignment option sends only to the given address, while the overload that takes
            // just a message sends to every address in the list passed to the constructor.
            mail.SendTestMail(NotifMail.TestMailSendOption.Assignment, "test@example.com", "テスト", assigned);
            mail.SendTestMail(setting);

            Assert.Equal(new[] { "test@example.com" }, TestEnv.FindMail(assigned).To.Mailboxes.Select(a => a.Address));
            Assert.Equal(new[] { "a@example.com", "b@example.com" }, TestEnv.FindMail(setting).To.Mailboxes.Select(a => a.Address));
        }

        [Fact]
        public void SslGoesThroughTkmpOn465AndStartTlsElsewhereAndAFailedConnectionThrows()
        {
            string implicitSsl = TestEnv.NewMarker();
            string startTls = TestEnv.NewMarker();
            // Port 465 with SSL is expected to take the implicit-SSL route and keep the fixed
            // subject and the sender's display name; port 2587 with SSL is expected to get through
            // as well.
            new NotifMail("127.0.0.1", 465, "from@example.com", "送信者", TestEnv.ToList("to@example.com"),
                TestEnv.User, TestEnv.Password, true).SendTestMail(implicitSsl);
            new NotifMail("127.0.0.1", 2587, "from@example.com", "送信者", TestEnv.ToList("to@example.com"),
                TestEnv.User, TestEnv.Password, true).SendMail(OneEvent(startTls));

            MimeMessage viaTkmp = TestEnv.FindMail(implicitSsl);
            Assert.Equal("[NotifEventLog] イベントアラーム", viaTkmp.Subject);
            Assert.Equal("送信者", viaTkmp.From[0].Name);
            Assert.NotNull(TestEnv.FindMail(startTls));
            // A refused connection, a wrong password and a host name that differs from the
            // certificate's all end in the same exception message, so a caller cannot tell them
            // apart by the message.
            Exception refused = Assert.ThrowsAny<Exception>(() => new NotifMail("127.0.0.2", 465, "from@example.com", "",
                TestEnv.ToList("to@example.com"), true).SendTestMail("x"));
            Assert.Equal("SSL通信で接続できませんでした。", refused.Message);
            Exception wrongPassword = Assert.ThrowsAny<Exception>(() => new NotifMail("127.0.0.1", 465, "from@example.com", "",
                TestEnv.ToList("to@example.com"), TestEnv.User, "wrong", true).SendTestMail("x"));
            Assert.Equal("SSL通信で接続できませんでした。", wrongPassword.Message);
            // 証明書の名前（127.0.0.1）と違う名前のサーバーには送らない
            Exception otherName = Assert.ThrowsAny<Exception>(() => new NotifMail("localhost", 465, "from@example.com", "",
                TestEnv.ToList("to@example.com"), TestEnv.User, TestEnv.Password, true).SendTestMail("x"));
            Assert.Equal("SSL通信で接続できませんでした。", otherName.Message);
        }
    }
}
