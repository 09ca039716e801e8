/*
 * Drives the settings screen frmMain and its FilterDetail and test-mail dialogs through named
 * controls, then checks what the screen saves into TestEnv.ScreenDir. Each test edits controls and
 * clicks OK. It then reads SendMailSettings.xml or Notif.xml back through the typed datasets,
 * decodes the encrypted fields with Encryption.Decode, and usually reopens the screen to check
 * that the values come back. The constructor deletes both settings files before every test, so
 * each test starts from a screen with nothing saved. U3 also copies the saved Notif.xml to the
 * service folder and collects event log entries with it, and U6 sends a test mail to the loopback
 * server on port 2525.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;
using DataAccess;
using MimeKit;
using NotifEventLogUI;
using Xunit;

namespace NotifEventLog.Tests
{
    /// <summary>
    /// 設定画面 frmMain と、そのダイアログ FilterDetail、TestMailSend。
    /// </summary>
    public class ScreenTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this reset runs before every test. U4
        /// relies on it to see the default all-checked boxes, and U7 to see that Cancel leaves no
        /// file behind.
        /// </summary>
        public ScreenTests()
        {
            TestEnv.Reset();
        }

        /// <summary>
        /// Reads the settings the screen wrote. DataSet.ReadXml throws when the file is missing, so
        /// callers use it only after an OK click.
        /// </summary>
        private static DSSendMailSettings SavedSettings()
        {
            DSSendMailSettings ds = new DSSendMailSettings();
            ds.ReadXml(Path.Combine(TestEnv.ScreenDir, "SendMailSettings.xml"));
            return ds;
        }

        /// <summary>
        /// Reads the notification and filter file the same way SavedSettings reads the mail
        /// settings.
        /// </summary>
        private static DSNotif SavedNotif()
        {
            DSNotif ds = new DSNotif();
            ds.ReadXml(Path.Combine(TestEnv.ScreenDir, "Notif.xml"));
            return ds;
        }

        /// <summary>
        /// Fills the SMTP tab's server and port plus a fixed From address and display name; U6
        /// checks that display name on the mail that arrives.
        /// </summary>
        private static void SetMailServer(Form f, string server, string port)
        {
            Ui.Get<TextBox>(f, "txtSMTPServer").Text = server;
            Ui.Get<TextBox>(f, "txtPort").Text = port;
            Ui.Get<TextBox>(f, "txtFromAddress").Text = "from@example.com";
            Ui.Get<TextBox>(f, "txtFromAddDisplay").Text = "送信者";
        }

        [Fact]
        public void U1_MailServerTabIsSavedEncryptedAndShownAgain()
        {
            Ui.Run(() =>
            {
                frmMain f = Ui.OpenMain();
                // The port is left empty, and the saved Port below is expected to become 25.
                SetMailServer(f, "smtp.example.com", "");
                Ui.Get<TextBox>(f, "txtSMTPAuthUser").Text = "user";
                Ui.Get<TextBox>(f, "txtSMTPAuthPassword").Text = "pass";
                Ui.Get<TextBox>(f, "txtSubject").Text = "件名";
                Ui.Get<CheckBox>(f, "chkSsl").Checked = true;
                Ui.Click(f, "btnOK");
            });

            // Port is the only field here stored as a plain int. The others are saved encoded,
            // which the next assertion checks for the server name.
            DSSendMailSettings.SMTPSettingRow saved = SavedSettings().SMTPSetting[0];
            Assert.Equal(25, saved.Port);
            Assert.NotEqual("smtp.example.com", saved.SMTPServer);
            // Decoding each field in order must give back what was typed, with the SSL checkbox
            // stored as the encoded text of its bool value, True.
            Assert.Equal(new[] { "smtp.example.com", "user", "pass", "from@example.com", "送信者", "件名", "True" },
                new[] { saved.SMTPServer, saved.SMTPAuthUser, saved.SMTPAuthPass, saved.FromAddress, saved.FromAddDisplay, saved.Subject, saved.SSL }
                    .Select(Encryption.Decode));
            Ui.Run(() =>
            {
                // A second open must show the decoded values, including the password and the
                // defaulted port 25.
                frmMain f = Ui.OpenMain();
                Assert.Equal("smtp.example.com", Ui.Get<TextBox>(f, "txtSMTPServer").Text);
                Assert.Equal("25", Ui.Get<TextBox>(f, "txtPort").Text);
                Assert.Equal("pass", Ui.Get<TextBox>(f, "txtSMTPAuthPassword").Text);
                Assert.Equal("件名", Ui.Get<TextBox>(f, "txtSubject").Text);
                Assert.True(Ui.Get<CheckBox>(f, "chkSsl").Checked);
                // 数値でないポート番号は、未入力と同じく 25
                Ui.Get<TextBox>(f, "txtPort").Text = "abc";
                Ui.Click(f, "btnOK");
            });
            Assert.Equal(25, SavedSettings().SMTPSetting[0].Port);
        }

        [Fact]
        public void U2_RecipientsAreAddedUpdatedDeletedAndSavedEncrypted()
        {
            Ui.Run(() =>
            {
                frmMain f = Ui.OpenMain();
                DSSendMailSettings ds = Ui.Get<DSSendMailSettings>(f, "dSSendMailSettings");
                TextBox address = Ui.Get<TextBox>(f, "txtSendAddress");
                TextBox display = Ui.Get<TextBox>(f, "txtSendAddDisplay");

                // Adding with an empty address must set the error text on the address box and add
                // no row.
                Ui.Click(f, "btnAddSendAdd", "tbpSendMail");
                Assert.Equal("送信先アドレスが入力されていません。", Ui.Get<ErrorProvider>(f, "erpSendAddress").GetError(address));
                Assert.Equal(0, ds.SendList.Count);

                // Adds three rows, a, b and c, with display names A, B and C.
                foreach (string name in new[] { "a", "b", "c" })
                {
                    address.Text = name + "@example.com";
                    display.Text = name.ToUpper();
                    Ui.Click(f, "btnAddSendAdd");
                }
                // 行を選ばずに削除すると先頭行が消える
                Ui.Click(f, "btnDeleteSendAdd");
                // After the first row (a) was deleted the rows are b and c, so index 1 is c, and
                // selecting it loads c's address into the box.
                Ui.ClickRow(f, "dgvSendList", 1);
                Assert.Equal("c@example.com", address.Text);
                // Update rewrites only the selected row: c's address becomes d while its display
                // name stays C.
                address.Text = "d@example.com";
                Ui.Click(f, "btnUpdateSendAdd");
                // Deleting row 0 removes b, leaving the single d / C row that the saved file must
                // hold after OK.
                Ui.ClickRow(f, "dgvSendList", 0);
                Ui.Click(f, "btnDeleteSendAdd");
                Ui.Click(f, "btnOK");
            });

            DSSendMailSettings.SendListRow row = Assert.Single(SavedSettings().SendList.Cast<DSSendMailSettings.SendListRow>());
            Assert.Equal("d@example.com", Encryption.Decode(row.ToAddress));
            Assert.Equal("C", Encryption.Decode(row.ToAddDisplay));
        }

        /// <summary>フィルター条件を 1 行入力して追加します（andOr が null なら AND/OR を選ばない）。</summary>
        private static void AddFilter(Form f, string andOr, string item, string filter, string value)
        {
            // A null andOr skips the AND/OR box, as for the first row.
            if (andOr != null)
            {
                Ui.Get<ComboBox>(f, "cmbAndOr").SelectedItem = andOr;
            }
            Ui.Get<ComboBox>(f, "cmbItem").SelectedItem = item;
            Ui.Get<ComboBox>(f, "cmbFilter").SelectedItem = filter;
            // Which value control is used depends on item and operator. For the event type with 一致
            // the screen shows the cmbValue list, otherwise the free-text box, so the same string
            // argument fits both.
            if (Ui.Get<ComboBox>(f, "cmbValue").Visible)
            {
                Ui.Get<ComboBox>(f, "cmbValue").SelectedItem = value;
            }
            else
            {
                Ui.Get<TextBox>(f, "txtValue").Text = value;
            }
            Ui.Click(f, "btnAddFilter", "tbpFilter");
        }

        [Fact]
        public void U3_FilterRowsAreEditedSavedShownAgainAndSelectTheServiceEntries()
        {
            // A fresh marker keeps the later event log check from matching entries written by
            // other runs.
            string m = TestEnv.NewMarker();
            Ui.Run(() =>
            {
                frmMain f = Ui.OpenMain();
                DSFilterUI ui = Ui.Get<DSFilterUI>(f, "dSFilterUI");
                Ui.SelectTab(f, "tbpFilter");
                // Each list starts with an empty entry, and the operator list is rebuilt from the
                // chosen item. The message gets match and contains operators, the event ID gets
                // numeric comparisons, and the event type gets only equal and not-equal.
                Assert.Equal(new[] { "", "種類", "コンピュータ", "ユーザー", "ソース", "カテゴリー", "カテゴリー番号", "イベントID", "メッセージ" }, Ui.Items(f, "cmbItem"));
                Ui.Get<ComboBox>(f, "cmbItem").SelectedItem = "メッセージ";
                Assert.Equal(new[] { "", "一致", "以外", "含む", "含まない" }, Ui.Items(f, "cmbFilter"));
                Ui.Get<ComboBox>(f, "cmbItem").SelectedItem = "イベントID";
                Assert.Equal(new[] { "", "一致", "以外", "より小さい", "より大きい", "以下", "以上" }, Ui.Items(f, "cmbFilter"));
                Ui.Get<ComboBox>(f, "cmbItem").SelectedItem = "種類";
                Assert.Equal(new[] { "", "一致", "以外" }, Ui.Items(f, "cmbFilter"));
                Ui.Get<ComboBox>(f, "cmbFilter").SelectedItem = "一致";
                Assert.True(Ui.Get<ComboBox>(f, "cmbValue").Visible);
                Assert.Equal(new[] { "", "情報", "警告", "エラー", "成功の監査", "失敗の監査" }, Ui.Items(f, "cmbValue"));

                // The first row is added without AND/OR.
                AddFilter(f, null, "種類", "一致", "警告");
                // 2 行目以降は AND/OR が必須、項目も必須（行は選ばない）
                Ui.Get<ComboBox>(f, "cmbItem").SelectedIndex = 0;
                Ui.Click(f, "btnAddFilter");
                Assert.Equal("AND/OR条件が選択されていません。", Ui.Get<ErrorProvider>(f, "erpANDOR").GetError(Ui.Get<ComboBox>(f, "cmbAndOr")));
                Assert.Equal("項目が選択されていません。", Ui.Get<ErrorProvider>(f, "erpItem").GetError(Ui.Get<ComboBox>(f, "cmbItem")));
                // The rejected add leaves the single first row.
                Assert.Equal(1, ui.FilterUI.Count);
                AddFilter(f, "OR", "メッセージ", "含む", "old");
                // Selecting row 1 loads it back into the inputs, so changing the value to the
                // marker and clicking Update rewrites that row.
                Ui.ClickRow(f, "dgvFilter", 1);
                Assert.Equal("メッセージ", Ui.Get<ComboBox>(f, "cmbItem").SelectedItem);
                Ui.Get<TextBox>(f, "txtValue").Text = m;
                Ui.Click(f, "btnUpdateFilter");
                // Deleting row 0 makes the message row the first one, and its OR is cleared, as
                // the empty AND/OR field expected below shows.
                Ui.ClickRow(f, "dgvFilter", 0);
                Ui.Click(f, "btnDeleteFilter");
                AddFilter(f, "AND", "種類", "一致", "エラー");
                Assert.Equal(new[] { "|メッセージ|含む|" + m, "AND|種類|一致|エラー" },
                    ui.FilterUI.Cast<DSFilterUI.FilterUIRow>().Select(r => string.Join("|", r.ANDOR, r.Item, r.Filter, r.Value)));
                Ui.Click(f, "btnOK");
            });

            DSNotif saved = SavedNotif();
            Assert.True(saved.Notif[0].Enabled);
            Assert.False(saved.Notif[0].FilterDetail);
            // The saved rows hold integer codes instead of the combo texts. The first row's AND/OR
            // is null and is written as empty here, and each row is linked to the notification
            // through Notif_Filter with IDs 1 and 2.
            Assert.Equal(new[] { "|9|2|" + m, "0|2|0|2" }, saved.Filter.Cast<DSNotif.FilterRow>()
                .Select(r => string.Join("|", r.IsANDORNull() ? "" : r.ANDOR.ToString(), r.Item, r.Filter, r.Value)));
            Assert.Equal(new[] { 1, 2 }, saved.Notif_Filter.Cast<DSNotif.Notif_FilterRow>().Select(r => r.FilterID));
            Ui.Run(() =>
            {
                // Reopening must turn the codes back into the same display texts.
                frmMain f = Ui.OpenMain();
                Assert.Equal(new[] { "|メッセージ|含む|" + m, "AND|種類|一致|エラー" }, Ui.Get<DSFilterUI>(f, "dSFilterUI").FilterUI
                    .Cast<DSFilterUI.FilterUIRow>().Select(r => string.Join("|", r.ANDOR, r.Item, r.Filter, r.Value)));
                f.Close();
            });

            // サービスが読むと、同じ条件でイベントを選ぶ
            File.Copy(Path.Combine(TestEnv.ScreenDir, "Notif.xml"), Path.Combine(TestEnv.ServiceDir, "Notif.xml"), true);
            // An error and a warning both carry the marker. Under "message contains marker AND
            // type error", only the error entry may be collected.
            TestEnv.WriteEvent("error " + m, EventLogEntryType.Error);
            TestEnv.WriteEvent("warning " + m, EventLogEntryType.Warning);
            DSEventLog collected = new DSEventLog();
            new EventLogCollector(60000d).CollectEventLog(collected, false);
            // Only messages with this marker are compared, so other entries in the log do not
            // affect the result.
            Assert.Equal(new[] { "error " + m }, collected.EventLog.Cast<DSEventLog.EventLogRow>().Select(r => r.Message).Where(s => s.Contains(m)));
        }

        [Fact]
        public void U4_SendItemsAreAllOnAtFirstAndSavedAsChosen()
        {
            // The order matches the saved SendItem fields checked below, so DateTime pairs with
            // TimeWritten and EventID with InstanceID.
            string[] boxes = { "chkDateTime", "chkEventType", "chkMachineName", "chkUser", "chkSource", "chkCategory", "chkEventID", "chkMessage" };
            Ui.Run(() =>
            {
                frmMain f = Ui.OpenMain();
                // With no Notif.xml all eight items start checked.
                Assert.All(boxes, b => Assert.True(Ui.Get<CheckBox>(f, b).Checked));
                Ui.Get<CheckBox>(f, "chkDateTime").Checked = false;
                Ui.Get<CheckBox>(f, "chkUser").Checked = false;
                Ui.Click(f, "btnOK");
            });

            DSNotif.SendItemRow saved = SavedNotif().SendItem[0];
            Assert.Equal(new[] { false, true, true, false, true, true, true, true }, new[] { saved.TimeWritten, saved.EventType,
                saved.MachineName, saved.UserName, saved.Source, saved.Category, saved.InstanceID, saved.Message });
            Ui.Run(() =>
            {
                frmMain f = Ui.OpenMain();
                Assert.Equal(new[] { false, true, true, false, true, true, true, true }, boxes.Select(b => Ui.Get<CheckBox>(f, b).Checked));
                f.Close();
            });
        }

        [Fact]
        public void U5_DetailFilterIsBuiltPreviewedCheckedAndSavedByTheMainOk()
        {
            string m = TestEnv.NewMarker();
            // The same query is used for the preview and for the saved filter, and it should match
            // only the error entry written below.
            string query = "Message LIKE '%" + m + "%' AND EventType = 2";
            TestEnv.WriteEvent("error " + m, EventLogEntryType.Error);
            TestEnv.WriteEvent("warning " + m, EventLogEntryType.Warning);
            Ui.Run(() =>
            {
                // The dialog is first opened on its own with an empty dataset and an empty string,
                // before the main-screen path at the end.
                FilterDetail d = new FilterDetail(new DSNotif(), string.Empty);
                d.Show();
                RichTextBox text = Ui.Get<RichTextBox>(d, "rtxQuery");
                // Each button inserts a query fragment. NOT LIKE inserts a placeholder pattern,
                // and the text ends with two spaces before AND, as asserted.
                Ui.Click(d, "btnMessage");
                Ui.Click(d, "btnNotLike");
                Ui.Click(d, "btnAnd");
                Ui.Click(d, "btnEventType");
                Ui.Click(d, "btnEqual");
                Ui.Click(d, "btnEventTypeError");
                Assert.Equal("Message NOT LIKE '%値を入力%'  AND EventType = 2", text.Text);
                // Select all followed by delete from the context menu must empty the query.
                Ui.Get<ToolStripMenuItem>(d, "tsmiSelectAll").PerformClick();
                Ui.Get<ToolStripMenuItem>(d, "tsmiDelete").PerformClick();
                Assert.Equal(string.Empty, text.Text);

                text.Text = query;
                Ui.Get<NumericUpDown>(d, "nudSearchScope").Value = 1;
                // The loop pumps window messages with DoEvents until the dialog drops its wait
                // cursor, giving up after 20 seconds, so the grid is read only after the preview
                // has filled it.
                Ui.Click(d, "btnPreview");
                DateTime until = DateTime.Now.AddSeconds(20);
                while (d.UseWaitCursor && DateTime.Now < until)
                {
                    Application.DoEvents();
                }
                DataGridView preview = Ui.Get<DataGridView>(d, "dgvQueryPreview");
                // Of the two marked entries only the error passes EventType = 2. The grid must
                // therefore hold one row besides the new-row placeholder, shown with the text エラー.
                DataGridViewRow row = Assert.Single(preview.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow));
                Assert.Equal("エラー", row.Cells["eventTypeDataGridViewTextBoxColumn"].FormattedValue);

                // An unfinished query makes OK show a message box captioned クエリーエラー and keeps the
                // dialog open.
                text.Text = "Message LIKE";
                Func<string> caption = Ui.CloseNextMessageBox();
                Ui.Click(d, "btnOk");
                Assert.Equal("クエリーエラー", caption());
                Assert.True(d.Visible);
                d.Close();

                // メイン画面から: 正しいクエリーで OK すると詳細フィルターが有効になり、メインの OK で保存
                frmMain f = Ui.OpenMain();
                Ui.OnNextForm(dialog =>
                {
                    Ui.Get<RichTextBox>(dialog, "rtxQuery").Text = query;
                    Ui.Click(dialog, "btnOk");
                });
                // btnDetail opens the dialog whose actions were registered just above. A valid
                // query with OK turns the detail filter on, and the main OK writes it.
                Ui.Click(f, "btnDetail", "tbpFilter");
                Ui.Click(f, "btnOK");
            });

            // The detail query lands in the first Filter row's DetailQuery, with the FilterDetail
            // flag set.
            DSNotif saved = SavedNotif();
            Assert.True(saved.Notif[0].FilterDetail);
            Assert.Equal(query, saved.Filter[0].DetailQuery);

            // 空のクエリーで詳細フィルターは無効になる
            string shown = null;
            Ui.Run(() =>
            {
                frmMain f = Ui.OpenMain();
                Ui.OnNextForm(dialog =>
                {
                    shown = Ui.Get<RichTextBox>(dialog, "rtxQuery").Text;
                    // A query of one space counts as empty: the saved flag turns off and no Filter
                    // row is kept.
                    Ui.Get<RichTextBox>(dialog, "rtxQuery").Text = " ";
                    Ui.Click(dialog, "btnOk");
                });
                Ui.Click(f, "btnDetail", "tbpFilter");
                Ui.Click(f, "btnOK");
            });
            // The dialog must have opened showing the query saved by the first run.
            Assert.Equal(query, shown);
            saved = SavedNotif();
            Assert.False(saved.Notif[0].FilterDetail);
            Assert.Equal(0, saved.Filter.Count);
        }

        [Fact]
        public void U6_TestMailIsSentAndItsChoicesAreKeptSavedAndShownAgain()
        {
            // The marker goes into the test message so FindMail can pick this mail out of the mail
            // folder.
            string m = TestEnv.NewMarker();
            Func<string> caption = null;
            Ui.Run(() =>
            {
                frmMain f = Ui.OpenMain();
                SetMailServer(f, "127.0.0.1", "2525");
                Ui.OnNextForm(dialog =>
                {
                    // Choosing rdoAssignment is saved as SendOption 0, as asserted below.
                    Ui.Get<RadioButton>(dialog, "rdoAssignment").Checked = true;
                    Ui.Get<TextBox>(dialog, "txtTestAddress").Text = "test@example.com";
                    Ui.Get<TextBox>(dialog, "txtTestAddDisplay").Text = "テスト宛先";
                    Ui.Get<TextBox>(dialog, "txtTestMessage").Text = m;
                    caption = Ui.CloseNextMessageBox();
                    Ui.Click(dialog, "btnSend");
                    Ui.Click(dialog, "btnClose");
                });
                Ui.Click(f, "btnTestSend", "tbpSMTP");
                Ui.Click(f, "btnOK");
            });

            // The send reports its result in a message box captioned テストメール送信.
            Assert.Equal("テストメール送信", caption());
            MimeMessage mail = TestEnv.FindMail(m);
            Assert.Equal("test@example.com", mail.To.Mailboxes.Single().Address);
            // The sender name comes from the display name SetMailServer typed on the main screen.
            Assert.Equal("送信者", mail.From[0].Name);
            // The dialog's choices reach the file through the main OK.
            DSSendMailSettings.TestSendRow saved = SavedSettings().TestSend[0];
            Assert.Equal(0, saved.SendOption);
            Assert.Equal("test@example.com", Encryption.Decode(saved.TestAddress));
            Assert.Equal(m, Encryption.Decode(saved.TestMessage));

            string[] shown = null;
            Ui.Run(() =>
            {
                frmMain f = Ui.OpenMain();
                Ui.OnNextForm(dialog =>
                {
                    shown = new[] { Ui.Get<RadioButton>(dialog, "rdoAssignment").Checked.ToString(),
                        Ui.Get<TextBox>(dialog, "txtTestAddress").Text, Ui.Get<TextBox>(dialog, "txtTestMessage").Text };
                    // Closing without sending still keeps the edited address, and the file must
                    // then hold a single TestSend row with it.
                    Ui.Get<TextBox>(dialog, "txtTestAddress").Text = "next@example.com";
                    Ui.Click(dialog, "btnClose");
                });
                Ui.Click(f, "btnTestSend", "tbpSMTP");
                Ui.Click(f, "btnOK");
            });
            Assert.Equal(new[] { "True", "test@example.com", m }, shown);
            Assert.Equal("next@example.com", Encryption.Decode(((DSSendMailSettings.TestSendRow)Assert.Single(SavedSettings().TestSend)).TestAddress));
        }

        [Fact]
        public void U7_OkSavesBothFilesAndClosesAndCancelSavesNothing()
        {
            Ui.Run(() =>
            {
                frmMain f = Ui.OpenMain();
                // Cancel hides the form and writes neither file.
                Ui.Click(f, "btnCancel");
                Assert.False(f.Visible);
            });
            Assert.False(File.Exists(Path.Combine(TestEnv.ScreenDir, "SendMailSettings.xml")));
            Assert.False(File.Exists(Path.Combine(TestEnv.ScreenDir, "Notif.xml")));

            Ui.Run(() =>
            {
                frmMain f = Ui.OpenMain();
                // OK writes both files even with nothing edited.
                Ui.Click(f, "btnOK");
                Assert.False(f.Visible);
            });
            Assert.True(File.Exists(Path.Combine(TestEnv.ScreenDir, "SendMailSettings.xml")));
            Assert.True(File.Exists(Path.Combine(TestEnv.ScreenDir, "Notif.xml")));
        }
    }
}
