/*
 * Settings editor for an event-log mail notifier. On load it reads SendMailSettings.xml and
 * Notif.xml from the program folder into typed datasets, decodes the stored values into the tab
 * controls and rebuilds the filter list with display labels. The user edits the SMTP fields, the
 * recipient list, filter conditions built step by step, and the event fields to include. Combo
 * selections drive ChangeFormStatusFilter, which enables, shows or hides the next input. OK
 * re-encodes the SMTP fields and recipients, converts the displayed filters back into numeric
 * Notif, Filter, Notif_Filter and SendItem rows, writes both XML files and closes; the detailQuery
 * field carries the detail filter text between GetData, the FilterDetail dialog and OK.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Common;
using DataAccess;

namespace NotifEventLogUI
{
    /// <summary>
    /// メイン画面クラス
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>メイン画面状態</summary>
        private enum FilterStatus {
            /// <summary>
            /// The member order matters: ChangeFormStatusFilter compares statuses with &lt; and
            /// &gt;=, so each later state keeps open the item and filter combos that earlier states
            /// enabled. Reordering the members would change which controls are usable.
            /// </summary>
            Init,
            SelectAndOr,
            SelectItem,
            SelectFilter,
            SelectValueList,
            InputValueBox,
            SelectDate
        }

        /// <summary>
        /// Text of the detailed filter query. GetData fills it from a Filter row when the saved
        /// Notif row has FilterDetail set, btnDetail_Click replaces it when that dialog returns OK,
        /// and btnOK_Click writes it back as the first Filter row only while the flag is set.
        /// </summary>
        private string detailQuery = string.Empty;

        /// <summary>
        /// コンストラクタ初期化
        /// </summary>
        public frmMain()
        {
            // InitializeComponent only builds the controls and binds the grids to the SendList and
            // FilterUI tables; the saved data is loaded later, in frmMain_Load.
            InitializeComponent();
        }

        /// <summary>
        /// Form_Load時のイベント定義
        /// </summary>
        /// <param name="sender">イベントを送信したオブジェクト</param>
        /// <param name="e">イベント データを格納している EventArgs</param>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // Both combos must be filled before GetData and the state change below, because the
            // filter handlers read them by index, and index 0 is the blank entry in each.
            this.SetFilterANDORBox();        // 条件（AND/OR）を初期化コンボボクにセットする。
            this.SetFilterItemBox();         // 項目名を初期化コンボボクにセットする。

            this.GetData();                  // 各情報を取得する

            // With no saved conditions, the first condition needs no AND/OR, so Init leaves
            // cmbAndOr disabled and starts at the item combo. Otherwise any new condition must
            // begin with AND/OR.
            if (this.dSFilterUI.FilterUI.Rows.Count == 0) {
                this.ChangeFormStatusFilter(FilterStatus.Init);
            }
            else {
                this.ChangeFormStatusFilter(FilterStatus.SelectAndOr);
            }
        }

        /// <summary>
        /// ｢OK」ボタンクリック時のイベント定義
        /// </summary>
        /// <param name="sender">イベントを送信したオブジェクト</param>
        /// <param name="e">イベント データを格納している EventArgs</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // SendMailSettings.xmlが存在する場合、保存済みのテスト送信ログを引き継ぐ。
            if (File.Exists(Application.StartupPath + @"\SendMailSettings.xml")) {
                // The file is read into a separate dataset so that only its TestSend table is
                // taken over; the SMTP and recipient tables edited in this form stay as they are.
                // The true flag on Merge keeps changes already made to matching rows in memory.
                DSSendMailSettings dsSendTest = new DSSendMailSettings();
                dsSendTest.ReadXml(Application.StartupPath + @"\SendMailSettings.xml");
                dSSendMailSettings.TestSend.Merge(dsSendTest.TestSend, true);
            }

            // SMTP情報へ入力町した値を格納する。
            DSSendMailSettings.SMTPSettingDataTable dtSMTPSetting = dSSendMailSettings.SMTPSetting;
            // Worked example: "587" stores 587, while "", "abc" or "25x" fail int.TryParse and
            // store 25.
            int port;   // ポート番号（数値でない場合は、未入力と同じく25とする）
            // Only row 0 of SMTPSetting is ever used. When the table is empty, a row with the
            // fixed ID 1 is created; otherwise the first row is overwritten field by field under
            // the same rules.
            if (dtSMTPSetting.Rows.Count == 0) {
                DSSendMailSettings.SMTPSettingRow drSMTPSetting = dtSMTPSetting.NewSMTPSettingRow();
                drSMTPSetting.SMTPSettingID = 1;

                // Text that is empty or only spaces is stored as an empty string without encoding,
                // and GetData relies on that to show an empty field without calling Decode.
                // Non-blank text is encoded untrimmed, so surrounding spaces are kept.
                if (this.txtSMTPServer.Text.Trim().Length != 0) {
                    drSMTPSetting.SMTPServer = Encryption.Encode(this.txtSMTPServer.Text);
                }
                else {
                    drSMTPSetting.SMTPServer = string.Empty;
                }

                if (int.TryParse(this.txtPort.Text, out port)) {
                    drSMTPSetting.Port = port;
                }
                else {
                    drSMTPSetting.Port = 25;
                }

                if (this.txtSMTPAuthUser.Text.Trim().Length != 0) {
                    drSMTPSetting.SMTPAuthUser = Encryption.Encode(this.txtSMTPAuthUser.Text);
                }
                else {
                    drSMTPSetting.SMTPAuthUser = string.Empty;
                }

                if (this.txtSMTPAuthPassword.Text.Trim().Length != 0) {
                    drSMTPSetting.SMTPAuthPass = Encryption.Encode(this.txtSMTPAuthPassword.Text);
                }
                else {
                    drSMTPSetting.SMTPAuthPass = string.Empty;
                }

                if (this.txtFromAddress.Text.Trim().Length != 0) {
                    drSMTPSetting.FromAddress = Encryption.Encode(this.txtFromAddress.Text);
                }
                else {
                    drSMTPSetting.FromAddress = string.Empty;
                }

                if (this.txtFromAddDisplay.Text.Trim().Length != 0) {
                    drSMTPSetting.FromAddDisplay = Encryption.Encode(this.txtFromAddDisplay.Text);
                }
                else {
                    drSMTPSetting.FromAddDisplay = string.Empty;
                }

                if (this.txtSubject.Text.Trim().Length != 0) {
                    drSMTPSetting.Subject = Encryption.Encode(this.txtSubject.Text);
                }
                else {
                    drSMTPSetting.Subject = string.Empty;
                }

                // The SSL flag is stored as the encoded text of bool.ToString(), "True" or
                // "False"; GetData decodes it and passes it to Convert.ToBoolean.
                drSMTPSetting.SSL = Common.Encryption.Encode(this.chkSsl.Checked.ToString());

                dtSMTPSetting.AddSMTPSettingRow(drSMTPSetting);
            }
            else {
                // The same per-field rules as the new-row branch, applied to the existing first
                // row.
                if (this.txtSMTPServer.Text.Trim().Length != 0) {
                    dtSMTPSetting[0].SMTPServer = Encryption.Encode(this.txtSMTPServer.Text);
                }
                else {
                    dtSMTPSetting[0].SMTPServer = string.Empty;
                }

                if (int.TryParse(this.txtPort.Text, out port)) {
                    dtSMTPSetting[0].Port = port;
                }
                else {
                    dtSMTPSetting[0].Port = 25;
                }

                if (this.txtSMTPAuthUser.Text.Trim().Length != 0) {
                    dtSMTPSetting[0].SMTPAuthUser = Encryption.Encode(this.txtSMTPAuthUser.Text);
                }
                else {
                    dtSMTPSetting[0].SMTPAuthUser = string.Empty;
                }

                if (this.txtSMTPAuthPassword.Text.Trim().Length != 0) {
                    dtSMTPSetting[0].SMTPAuthPass = Encryption.Encode(this.txtSMTPAuthPassword.Text);
                }
                else {
                    dtSMTPSetting[0].SMTPAuthPass = string.Empty;
                }

                if (this.txtFromAddress.Text.Trim().Length != 0) {
                    dtSMTPSetting[0].FromAddress = Encryption.Encode(this.txtFromAddress.Text);
                }
                else {
                    dtSMTPSetting[0].FromAddress = string.Empty;
                }

                if (this.txtFromAddDisplay.Text.Trim().Length != 0) {
                    dtSMTPSetting[0].FromAddDisplay = Encryption.Encode(this.txtFromAddDisplay.Text);
                }
                else {
                    dtSMTPSetting[0].FromAddDisplay = string.Empty;
                }

                if (this.txtSubject.Text.Trim().Length != 0) {
                    dtSMTPSetting[0].Subject = Encryption.Encode(this.txtSubject.Text);
                }
                else {
                    dtSMTPSetting[0].Subject = string.Empty;
                }

                dtSMTPSetting[0].SSL = Common.Encryption.Encode(this.chkSsl.Checked.ToString());
            }

            // SendListテーブル
            this.dgvSendList.EndEdit();             // 編集モードを終了する
            // Pending grid and binding edits are committed first, so the loop below encodes the
            // values the user sees.
            this.sendListBindingSource.EndEdit();   // 編集モードを終了する

            // 送信先テーブルの値を暗号化して保存する。
            foreach (DSSendMailSettings.SendListRow drSend in this.dSSendMailSettings.SendList) {
                // Encoding happens in place, so from here on the rows in memory hold encoded text
                // rather than readable addresses; the method closes the form right after the files
                // are written.
                drSend.ToAddress = Encryption.Encode(drSend.ToAddress);
                drSend.ToAddDisplay = Encryption.Encode(drSend.ToAddDisplay);
            }

            // The detail-filter flag must be read now, because dSNotif.Clear() below wipes the
            // Notif row that holds it. A missing row and a null flag both count as false.
            bool flgFilterDetail = false;
            if ((this.dSNotif.Notif.Count > 0) && (!this.dSNotif.Notif[0].IsFilterDetailNull()) && (this.dSNotif.Notif[0].FilterDetail == true)) {
                    flgFilterDetail = true;
            }

            // フィルター等を保持しているテーブルのクリア
            dSNotif.Clear();

            #region 監視ログ通知情報(Notif)・フィルター(Filter)・監視ログ通知とフィルターの関連情報(Notif_Filter)・通知する監視ログの選択項目(SendItem)を作成する
            // 監視ログ通知情報(Notif)・フィルター(Filter)・監視ログ通知とフィルターの関連情報(Notif_Filter)・通知する監視ログの選択項目(SendItem)を作成する

            // 監視ログ通知情報(Notif)の作成
            DSNotif.NotifRow drNotif = dSNotif.Notif.NewNotifRow();
            drNotif.NotifID = 1;        // 常時1とする
            drNotif.Name = "";          // 現時点での名称は無し
            drNotif.Enabled = true;     // 常時有効とする
            drNotif.FilterDetail = flgFilterDetail; 
            dSNotif.Notif.AddNotifRow(drNotif);

            // Filter IDs are assigned consecutively from 1 through count. The Notif_Filter loop
            // below depends on this, because it links IDs 1 to Rows.Count without reading them
            // back.
            int count = 0;              // フィルターIDを一意な値を保持する。
            // フィルター(Filter)の作成
            if (flgFilterDetail == true) {
                // When the detail filter is on, it takes ID 1 and carries only the query text, and
                // the displayed conditions follow from ID 2. For example, the flag on with two
                // conditions gives IDs 1, 2, 3; the flag off gives 1, 2.
                DSNotif.FilterRow drFilter = dSNotif.Filter.NewFilterRow();
                drFilter.FilterID = count + 1;
                drFilter.DetailQuery = this.detailQuery;
                dSNotif.Filter.AddFilterRow(drFilter);
                count++;
            }
            // Each displayed row holds Japanese labels, which are turned back into the numeric
            // codes of Common.FilterQuery before saving.
            foreach (DSFilterUI.FilterUIRow drUIFilter in dSFilterUI.FilterUI) {
                DSNotif.FilterRow drFilter = dSNotif.Filter.NewFilterRow();
                drFilter.FilterID = count + 1;
                // 'AND/OR'が登録されているかどうか。
                if (drUIFilter.ANDOR != string.Empty) {
                    // A blank AND/OR, as on the first condition, leaves the ANDOR column unset,
                    // and GetData reads a null ANDOR back as blank.
                    drFilter.ANDOR = Common.FilterQuery.GetAndOrValue(drUIFilter.ANDOR);
                }
                drFilter.Item = Common.FilterQuery.GetItemValueFromJapanese(drUIFilter.Item);
                drFilter.Filter = Common.FilterQuery.GetFilterValueFromJapanese(drUIFilter.Filter);
                // Event-type values are shown as labels, so they are stored as the number of the
                // matching log type in text form; every other value is stored exactly as typed.
                if (Common.FilterQuery.GetItemValueFromJapanese(drUIFilter.Item) == (int)FilterQuery.EventItem.EventType) {
                    drFilter.Value = Common.EventType.GetValueFromJapanese(drUIFilter.Value).ToString();
                }
                else {
                    drFilter.Value = drUIFilter.Value;
                }

                dSNotif.Filter.AddFilterRow(drFilter);
                count++;
            }

            // 監視ログ通知とフィルターの関連情報(Notif_Filter)の作成
            for (int i = 0; i < dSNotif.Filter.Rows.Count; i++) {
                // For example, with Filter IDs 1 to 3 this adds (NotifID 1, FilterID 1), (1, 2)
                // and (1, 3), tying each filter to the single Notif row.
                DSNotif.Notif_FilterRow drNotif_Filter = dSNotif.Notif_Filter.NewNotif_FilterRow();
                drNotif_Filter.NotifID = dSNotif.Notif[0].NotifID;
                drNotif_Filter.FilterID = i + 1;
                dSNotif.Notif_Filter.AddNotif_FilterRow(drNotif_Filter);
            }

            // 通知する監視ログの選択項目(SendItem)の作成
            DSNotif.SendItemRow drSendItem = dSNotif.SendItem.NewSendItemRow();
            // One SendItem row records which event fields the checkboxes on the last tab include;
            // GetData restores them from row 0.
            drSendItem.TimeWritten = this.chkDateTime.Checked;
            drSendItem.EventType = this.chkEventType.Checked;
            drSendItem.MachineName = this.chkMachineName.Checked;
            drSendItem.UserName = this.chkUser.Checked;
            drSendItem.Source = this.chkSource.Checked;
            drSendItem.Category = this.chkCategory.Checked;
            drSendItem.InstanceID = this.chkEventID.Checked;
            drSendItem.Message = this.chkMessage.Checked;
            dSNotif.SendItem.AddSendItemRow(drSendItem);

            // 監視ログ通知情報・フィルター・監視ログ通知とフィルターの関連情報・通知する監視ログの選択項目をXMLファイルとして出力する。
            dSSendMailSettings.WriteXml(Application.StartupPath + @"\SendMailSettings.xml");
            dSNotif.WriteXml(Application.StartupPath + @"\Notif.xml");

            #endregion

            // フォームを閉じる
            this.Close();
        }

        /// <summary>
        /// ｢キャンセル」ボタンクリック時のイベント定義
        /// </summary>
        /// <param name="sender">イベントを送信したオブジェクト</param>
        /// <param name="e">イベント データを格納している EventArgs</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing here writes nothing, so the XML files keep their previous content and all
            // edits on the form are dropped.
            this.Close();
        }

        /// <summary>
        /// 各情報を取得する
        /// </summary>
        private void GetData()
        {
            // メールサーバー設定、送信先アドレス設定を保持してxmlファイルから読み込む
            if (File.Exists(Application.StartupPath + @"\SendMailSettings.xml")) {
                // A missing file is not an error: the datasets stay empty, so the form shows blank
                // fields and the default checkbox choices.
                dSSendMailSettings.ReadXml(Application.StartupPath + @"\SendMailSettings.xml");
            }

            // フィルター条件、配信項目をxmlファイルから読み込む
            if (File.Exists(Application.StartupPath + @"\Notif.xml")) {
                dSNotif.ReadXml(Application.StartupPath + @"\Notif.xml");
            }

            DSSendMailSettings.SMTPSettingDataTable dtSMTPSetting;
            // Each text field is decoded only when its column is non-null and non-empty, matching
            // btnOK_Click, which stores blanks unencoded. The port is kept as a plain number and
            // is shown as is.
            if (dSSendMailSettings.SMTPSetting.Rows.Count != 0) {
                // XMLファイルからメールサーバー設定情報を取得する
                dtSMTPSetting = dSSendMailSettings.SMTPSetting;
                this.txtSMTPServer.Text = dtSMTPSetting[0].IsSMTPServerNull() || (dtSMTPSetting[0].SMTPServer.Length == 0) ? string.Empty : Encryption.Decode(dtSMTPSetting[0].SMTPServer);
                this.txtPort.Text = dtSMTPSetting[0].IsPortNull() ? string.Empty : dtSMTPSetting[0].Port.ToString();
                this.txtSMTPAuthUser.Text = dtSMTPSetting[0].IsSMTPAuthUserNull() || (dtSMTPSetting[0].SMTPAuthUser.Length == 0) ? string.Empty : Encryption.Decode(dtSMTPSetting[0].SMTPAuthUser);
                this.txtSMTPAuthPassword.Text = dtSMTPSetting[0].IsSMTPAuthPassNull() || (dtSMTPSetting[0].SMTPAuthPass.Length == 0) ? string.Empty : Encryption.Decode(dtSMTPSetting[0].SMTPAuthPass);
                this.txtFromAddress.Text = dtSMTPSetting[0].IsFromAddressNull() || (dtSMTPSetting[0].FromAddress.Length == 0) ? string.Empty : Encryption.Decode(dtSMTPSetting[0].FromAddress);
                this.txtFromAddDisplay.Text = dtSMTPSetting[0].IsFromAddDisplayNull() || (dtSMTPSetting[0].FromAddDisplay.Length == 0) ? string.Empty : Encryption.Decode(dtSMTPSetting[0].FromAddDisplay);
                this.txtSubject.Text = dtSMTPSetting[0].IsSubjectNull() || (dtSMTPSetting[0].Subject.Length == 0) ? string.Empty : Encryption.Decode(dtSMTPSetting[0].Subject);
                // A missing or empty SSL value means unchecked; otherwise the decoded text must be
                // "True" or "False" for Convert.ToBoolean to accept it.
                this.chkSsl.Checked = dtSMTPSetting[0].IsSSLNull() || (dtSMTPSetting[0].SSL.Length == 0) ? false : Convert.ToBoolean(Common.Encryption.Decode(dtSMTPSetting[0].SSL));

                // Recipients are decoded in place so the grid shows readable text. This runs only
                // when an SMTPSetting row exists, and btnOK_Click writes one each time it writes
                // the encoded list.
                foreach (DSSendMailSettings.SendListRow dr in dSSendMailSettings.SendList) {
                    dr.ToAddress = Encryption.Decode(dr.ToAddress);
                    dr.ToAddDisplay = Encryption.Decode(dr.ToAddDisplay);
                }
            }

            // XMLファイルからフィルター情報を取得する
            if (dSNotif.Notif.Rows.Count != 0) {
                foreach (DSNotif.FilterRow drFilter in this.dSNotif.Filter) {
                    // Only a row with a non-empty DetailQuery, under a Notif row whose
                    // FilterDetail flag is set, becomes detailQuery; every other Filter row is
                    // turned into a displayed condition.
                    if ((!this.dSNotif.Notif[0].IsFilterDetailNull()) && (this.dSNotif.Notif[0].FilterDetail == true) &&
                        (!drFilter.IsDetailQueryNull() && (drFilter.DetailQuery.Length != 0))) {
                        this.detailQuery = drFilter.DetailQuery;
                    }
                    else {
                        DSFilterUI.FilterUIRow drFilterUI = dSFilterUI.FilterUI.NewFilterUIRow();

                        // "AND/OR条件"
                        if (drFilter.IsANDORNull()) {
                            drFilterUI.ANDOR = string.Empty;
                        }
                        else {
                            // Stored numeric codes are mapped back to the labels used by the grid
                            // and combos, the reverse of the conversion in btnOK_Click.
                            drFilterUI.ANDOR = Common.FilterQuery.GetAndOr((Common.FilterQuery.AndOr)drFilter.ANDOR);
                        }

                        // "比較項目"
                        drFilterUI.Item = Common.FilterQuery.GetItemJapanese((Common.FilterQuery.EventItem)drFilter.Item);

                        // "フィルター条件"
                        drFilterUI.Filter = Common.FilterQuery.GetFilterJapanese(drFilter.Filter);

                        // "値"
                        if (drFilter.Item == (int)FilterQuery.EventItem.EventType) {
                            // The stored event-type number is parsed and turned back into its
                            // label, so the value cell and cmbValue show the same text that
                            // btnOK_Click converted from.
                            drFilterUI.Value = Common.EventType.GetValueEventType((EventType.LogType)Convert.ToInt32(drFilter.Value));
                        }
                        else {
                            drFilterUI.Value = drFilter.Value;
                        }

                        // フィルター条件テーブルの値を追加する
                        dSFilterUI.FilterUI.AddFilterUIRow(drFilterUI);
                    }
                }
            }

            // With no saved SendItem row, every checkbox starts checked, so a first run includes
            // all event fields.
            if (dSNotif.SendItem.Count != 0) {
                DSNotif.SendItemDataTable dtSendItem = this.dSNotif.SendItem;

                this.chkDateTime.Checked = dtSendItem[0].TimeWritten;
                this.chkEventType.Checked = dtSendItem[0].EventType;
                this.chkMachineName.Checked = dtSendItem[0].MachineName;
                this.chkUser.Checked = dtSendItem[0].UserName;
                this.chkSource.Checked = dtSendItem[0].Source;
                this.chkCategory.Checked = dtSendItem[0].Category;
                this.chkEventID.Checked = dtSendItem[0].InstanceID;
                this.chkMessage.Checked = dtSendItem[0].Message;
            }
            else {
                this.chkDateTime.Checked = true;
                this.chkEventType.Checked = true;
                this.chkMachineName.Checked = true;
                this.chkUser.Checked = true;
                this.chkSource.Checked = true;
                this.chkCategory.Checked = true;
                this.chkEventID.Checked = true;
                this.chkMessage.Checked = true;
            }
        }

        /// <summary>
        /// メイン画面状態によって、コントロールを制御する。
        /// </summary>
        /// <param name="status">画面状態</param>
        private void ChangeFormStatusFilter(FilterStatus status)
        {
            // 条件（AND/OR）
            if ((status == FilterStatus.Init) || (status == FilterStatus.SelectAndOr)) {
                // Only Init and SelectAndOr touch cmbAndOr; later states leave its Enabled value
                // as it was.
                if (status == FilterStatus.SelectAndOr) {
                    cmbAndOr.Enabled = true;
                }
                else {
                    cmbAndOr.Enabled = false;
                }
            }

            // 項目
            if ((status == FilterStatus.Init) || (status >= FilterStatus.SelectItem)) {
                // Init enables the item combo because the first condition has no AND/OR to pick,
                // while SelectAndOr disables it until AND or OR is chosen.
                cmbItem.Enabled = true;
            }
            else {
                cmbItem.Enabled = false;
            }

            // フィルター条件
            if (status >= FilterStatus.SelectFilter) {
                // The filter combo opens once an item is chosen and stays enabled in all three
                // value states.
                cmbFilter.Enabled = true;
            }
            else {
                cmbFilter.Enabled = false;
            }

            // At most one value input is active. SelectValueList shows cmbValue and hides
            // txtValue, InputValueBox shows and enables txtValue, and SelectDate shows dtpValue
            // and hides txtValue.
            if (status == FilterStatus.SelectValueList) {
                cmbValue.Visible = true;
                cmbValue.Enabled = true;
            }
            else {
                cmbValue.Visible = false;
                cmbValue.Enabled = false;
            }

            // コンボボックスそれぞれをリセットする。
            cmbValue.Text = string.Empty;

            // Every call clears cmbValue.Text and txtValue.Text, so a caller that wants a value
            // displayed must set it after the state change, as dgvFilter_CellClick does.
            if (status == FilterStatus.InputValueBox) {
                txtValue.Visible = true;
                txtValue.Enabled = true;
            }
            else if (status < FilterStatus.SelectValueList) {
                txtValue.Visible = true;
                txtValue.Enabled = false;
            }
            else {
                txtValue.Visible = false;
                txtValue.Enabled = false;
            }

            // テキストボックスをリセットする。
            txtValue.Text = string.Empty;

            if (status == FilterStatus.SelectDate) {
                dtpValue.Visible = true;
                dtpValue.Enabled = true;
            }
            else {
                dtpValue.Visible = false;
                dtpValue.Enabled = false;
            }
        }

        /// <summary>
        /// フィルター条件のコンボボックス（AND/OR）に設定をする
        /// </summary>
        private void SetFilterANDORBox()
        {
            // Index 0 is a blank entry, and the handlers treat SelectedIndex 0 or -1 as nothing
            // selected, so the blank must stay first.
            this.cmbAndOr.Items.Clear();

            this.cmbAndOr.Items.Add("");
            this.cmbAndOr.Items.Add("AND");
            this.cmbAndOr.Items.Add("OR");
        }

        /// <summary>
        /// フィルター条件のコンボボックス（項目）に設定をする
        /// </summary>
        private void SetFilterItemBox()
        {
            this.cmbItem.Items.Clear();

            // The add order fixes the indexes used across the form: index 1 is the event type,
            // which SetFilterValueControl and dgvFilter_CellClick test as EventItem.EventType - 1.
            this.cmbItem.Items.Add("");
            this.cmbItem.Items.Add(FilterQuery.GetItemJapanese(FilterQuery.EventItem.EventType));
            this.cmbItem.Items.Add(FilterQuery.GetItemJapanese(FilterQuery.EventItem.MachineName));
            this.cmbItem.Items.Add(FilterQuery.GetItemJapanese(FilterQuery.EventItem.UserName));
            this.cmbItem.Items.Add(FilterQuery.GetItemJapanese(FilterQuery.EventItem.Source));
            this.cmbItem.Items.Add(FilterQuery.GetItemJapanese(FilterQuery.EventItem.Category));
            this.cmbItem.Items.Add(FilterQuery.GetItemJapanese(FilterQuery.EventItem.CategoryNumber));
            this.cmbItem.Items.Add(FilterQuery.GetItemJapanese(FilterQuery.EventItem.InstanceID));
            this.cmbItem.Items.Add(FilterQuery.GetItemJapanese(FilterQuery.EventItem.Message));
        }

        /// <summary>
        /// フィルター条件のコンボボックス（フィルター条件）に設定をする
        /// </summary>
        private void SetFilterFilterBox(int itemValue)
        {
            this.cmbFilter.Items.Clear();

            // Every item gets the blank and the first two filter choices; the switch then adds
            // more by item.
            this.cmbFilter.Items.Add("");
            this.cmbFilter.Items.Add(FilterQuery.GetFilterJapanese(0));
            this.cmbFilter.Items.Add(FilterQuery.GetFilterJapanese(1));

            // The combo index plus one is compared with EventItem values, the same mapping as
            // EventType - 1 elsewhere. An item that matches none of the cases keeps only the blank
            // and the first two choices.
            switch (itemValue + 1) {
                case (int)FilterQuery.EventItem.MachineName:
                case (int)FilterQuery.EventItem.UserName:
                case (int)FilterQuery.EventItem.Source:
                case (int)FilterQuery.EventItem.Category:
                // The machine name, user, source, category and message items also get choices 2
                // and 7.
                case (int)FilterQuery.EventItem.Message: {
                    this.cmbFilter.Items.Add(FilterQuery.GetFilterJapanese(2));
                    this.cmbFilter.Items.Add(FilterQuery.GetFilterJapanese(7));
                    break;
                }
                case (int)FilterQuery.EventItem.TimeWritten:
                case (int)FilterQuery.EventItem.CategoryNumber:
                // The category number and event ID items, and TimeWritten, get choices 3 to 6
                // instead.
                case (int)FilterQuery.EventItem.InstanceID: {
                    this.cmbFilter.Items.Add(FilterQuery.GetFilterJapanese(3));
                    this.cmbFilter.Items.Add(FilterQuery.GetFilterJapanese(4));
                    this.cmbFilter.Items.Add(FilterQuery.GetFilterJapanese(5));
                    this.cmbFilter.Items.Add(FilterQuery.GetFilterJapanese(6));
                    break;
                }
            }
        }

        /// <summary>
        /// フィルター条件のコンボボックス（値）に設定をする
        /// </summary>
        /// <param name="selectedItem">項目コンボボックスの選択位置</param>
        private void SetFilterValueControl(int selectedItem)
        {
            // A selected index of -10 brings up the date picker; any other index gives the
            // event-type list or the text box.
            if (selectedItem == -10) {
                this.ChangeFormStatusFilter(FilterStatus.SelectDate);
            }
            else {
                // Index 1 (EventType - 1) fills the list with the log type labels before showing
                // it.
                if (selectedItem == (int)FilterQuery.EventItem.EventType - 1) {
                    this.SetFilterValueEventType();
                    this.ChangeFormStatusFilter(FilterStatus.SelectValueList);
                }
                else {
                    // The picker is reset to the current time whenever the text box is chosen.
                    this.dtpValue.Value = System.DateTime.Now;
                    this.ChangeFormStatusFilter(FilterStatus.InputValueBox);
                }
            }
        }

        /// <summary>
        /// フィルター条件のコンボボックス（値：イベントの種類）に設定をする
        /// </summary>
        private void SetFilterValueEventType()
        {
            // These labels are the ones btnOK_Click converts back with
            // EventType.GetValueFromJapanese, so both must use the same mapping.
            this.cmbValue.Items.Clear();

            this.cmbValue.Items.Add("");
            this.cmbValue.Items.Add(EventType.GetValueEventType(EventType.LogType.Information));
            this.cmbValue.Items.Add(EventType.GetValueEventType(EventType.LogType.Warning));
            this.cmbValue.Items.Add(EventType.GetValueEventType(EventType.LogType.Error));
            this.cmbValue.Items.Add(EventType.GetValueEventType(EventType.LogType.SuccessAudit));
            this.cmbValue.Items.Add(EventType.GetValueEventType(EventType.LogType.FailureAudit));
        }

        #region メインフォーム フィルター イベント

        #region cmbAndOr

        /// <summary>
        /// フィルター条件のコンボボックス（AND/OR）のイベント
        /// </summary>
        private void cmbAndOr_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Andorコンボボックスで空白を選択した場合の処理
            if (cmbAndOr.SelectedIndex == 0) {
                // Choosing the blank keeps the form at the AND/OR step, with the item combo
                // disabled.
                this.ChangeFormStatusFilter(FilterStatus.SelectAndOr);
            }
            else {
                // Refilling the item list drops its old selection, so after changing AND/OR the
                // user picks the item, filter and value again.
                SetFilterItemBox();
                this.ChangeFormStatusFilter(FilterStatus.SelectItem);
            }
        }

        #endregion

        #region cmbItem
        /// <summary>
        /// フィルター条件のコンボボックス（項目）のイベント
        /// </summary>
        private void cmbItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 項目コンボボックスで空白を選択した場合の処理
            if (cmbItem.SelectedIndex == 0) {
                // Blanking the item returns to SelectItem, which disables the filter combo and
                // clears the value inputs.
                this.ChangeFormStatusFilter(FilterStatus.SelectItem);
            }
            else {
                // フィルター条件のコンボボックス（フィルター条件）に設定をする
                this.SetFilterFilterBox(cmbItem.SelectedIndex);

                // 条件コンボボックスをenableにする
                this.ChangeFormStatusFilter(FilterStatus.SelectFilter);
            }
        }
        #endregion

        #region cmbFilter
        /// <summary>
        /// フィルター条件のコンボボックス（フィルター条件）のイベント
        /// </summary>
        private void cmbFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // フィルターコンボボックスで空白を選択した場合の処理
            if (cmbFilter.SelectedIndex == 0) {
                // The value input depends on the item, not on the chosen filter, so any non-blank
                // filter opens the same control for a given item.
                this.ChangeFormStatusFilter(FilterStatus.SelectFilter);
            }
            else {
                // 値の入力コントロールを設定する
                this.SetFilterValueControl(cmbItem.SelectedIndex);
            }
        }
        #endregion

        #region dgvFilter
        /// <summary>
        /// フィルター条件一覧のセルクリック時のイベント
        /// </summary>
        private void dgvFilter_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Errors are cleared even for a header click, which returns right after.
            this.ClearErrorFilter();

            // RowIndex is -1 when a column header is clicked.
            if (e.RowIndex < 0) {
                return;
            }

            // "AND/OR条件"
            if (dgvFilter.Rows[e.RowIndex].Cells[0].Value.ToString().Length != 0) {
                // Assigning SelectedItem raises the combo's SelectedIndexChanged, so each step
                // below also runs the handlers above and moves the state forward. An empty string
                // selects the blank entry at index 0.
                cmbAndOr.SelectedItem = dgvFilter.Rows[e.RowIndex].Cells[0].Value.ToString();
            }
            else {
                cmbAndOr.SelectedItem = string.Empty;
            }

            // "比較項目"
            if (dgvFilter.Rows[e.RowIndex].Cells[1].Value.ToString().Length != 0) {
                cmbItem.SelectedItem = dgvFilter.Rows[e.RowIndex].Cells[1].Value.ToString();
            }
            else {
                cmbItem.SelectedItem = string.Empty;
            }

            // "フィルター条件"
            if (dgvFilter.Rows[e.RowIndex].Cells[2].Value.ToString().Length != 0) {
                // The filter list is rebuilt for the row's item before its label is selected; a
                // label missing from the list could not be selected.
                this.SetFilterFilterBox(cmbItem.SelectedIndex);

                cmbFilter.SelectedItem = dgvFilter.Rows[e.RowIndex].Cells[2].Value.ToString();
            }
            else {
                cmbFilter.SelectedItem = string.Empty;
            }

            // "値"
            if (dgvFilter.Rows[e.RowIndex].Cells[3].Value.ToString().Length != 0) {
                // The value control is set up before the value is copied in, because the state
                // change inside it clears txtValue and cmbValue.
                this.SetFilterValueControl(cmbItem.SelectedIndex);

                if (cmbItem.SelectedIndex == -10) {
                    this.dtpValue.Value = Convert.ToDateTime(dgvFilter.Rows[e.RowIndex].Cells[3].Value);
                }
                else {
                    if (cmbItem.SelectedIndex == (int)FilterQuery.EventItem.EventType - 1) {
                        cmbValue.SelectedItem = dgvFilter.Rows[e.RowIndex].Cells[3].Value.ToString();
                    }
                    else {
                        txtValue.Text = dgvFilter.Rows[e.RowIndex].Cells[3].Value.ToString();
                    }
                }
            }
            else {
                cmbValue.SelectedItem = string.Empty;
                txtValue.Text = string.Empty;
            }
        }
        #endregion

        #region btnAddDetail
        /// <summary>
        /// フィルター条件の条件追加
        /// </summary>
        private void btnAddFilter_Click(object sender, EventArgs e)
        {
            // 入力値をチェックする。
            if (!CheckFilterInputValue(false)) {
                return;
            }

            // "フィルター条件"へ追加する
            DSFilterUI.FilterUIRow drFilter = dSFilterUI.FilterUI.NewFilterUIRow();

            // SelectedIndex -1 (nothing picked) and 0 (the blank) both store an empty AND/OR.
            if (cmbAndOr.SelectedIndex <= 0) {
                drFilter.ANDOR = string.Empty;
            }
            else {
                drFilter.ANDOR = cmbAndOr.SelectedItem.ToString();
            }

            drFilter.Item = cmbItem.SelectedItem.ToString();
            drFilter.Filter = cmbFilter.SelectedItem.ToString();

            // The value comes from the list when the list is visible, and from the text box
            // otherwise.
            if (cmbValue.Visible == true) {
                drFilter.Value = cmbValue.SelectedItem.ToString();
            }
            else {
                drFilter.Value = txtValue.Text;
            }

            dSFilterUI.FilterUI.AddFilterUIRow(drFilter);
            // 一覧に現在行が無ければ、先頭行を現在行にする（Mono は行の追加で現在行を決めないため）
            if (this.dgvFilter.CurrentRow == null) {
                this.dgvFilter.CurrentCell = this.dgvFilter.Rows[0].Cells[0];
            }

            // 条件リセット
            this.ClearFilterInputValue();

            // After an add, the form waits at the AND/OR step, since every further condition needs
            // one.
            this.ChangeFormStatusFilter(FilterStatus.SelectAndOr);
        }
        #endregion

        #region btnUpdateDetail
        /// <summary>
        /// フィルター条件の条件更新
        /// </summary>
        private void btnUpdateFilter_Click(object sender, EventArgs e)
        {
            // 入力値をチェックする。
            if (!CheckFilterInputValue(true)) {
                return;
            }

            // With no rows in the grid there is no current row to update.
            if (dgvFilter.Rows.Count == 0) {
                return;
            }

            // "AND/OR条件"を更新する
            if (cmbAndOr.SelectedIndex <= 0) {
                // The table row is addressed by the grid's current row index, which relies on the
                // grid listing FilterUI rows in table order.
                dSFilterUI.FilterUI[this.dgvFilter.CurrentRow.Index].ANDOR = string.Empty;
            }
            else {
                // With a single condition, the chosen AND/OR is dropped: picking OR on the only
                // row still saves an empty string.
                if (dgvFilter.Rows.Count == 1) {
                    dSFilterUI.FilterUI[this.dgvFilter.CurrentRow.Index].ANDOR = string.Empty;
                }
                else {
                    dSFilterUI.FilterUI[this.dgvFilter.CurrentRow.Index].ANDOR = cmbAndOr.SelectedItem.ToString();
                }
            }

            dSFilterUI.FilterUI[this.dgvFilter.CurrentRow.Index].Item = cmbItem.SelectedItem.ToString();
            dSFilterUI.FilterUI[this.dgvFilter.CurrentRow.Index].Filter = cmbFilter.SelectedItem.ToString();

            if (cmbValue.Visible == true) {
                dSFilterUI.FilterUI[this.dgvFilter.CurrentRow.Index].Value = cmbValue.SelectedItem.ToString();
            }
            else {
                dSFilterUI.FilterUI[this.dgvFilter.CurrentRow.Index].Value = txtValue.Text;
            }

            // 条件リセット
            this.ClearFilterInputValue();

            this.ChangeFormStatusFilter(FilterStatus.SelectAndOr);
        }
        #endregion

        #region ClearInputValue
        /// <summary>
        /// フィルター条件の入力値クリア
        /// </summary>
        private void ClearFilterInputValue()
        {
            // Setting these indexes raises the combo handlers, which pass through SelectAndOr and
            // SelectItem; callers then set the state they want.
            this.cmbAndOr.SelectedIndex = 0;
            this.cmbItem.SelectedIndex = 0;
            // The filter and value lists are emptied because they are refilled from the next item
            // choice.
            this.cmbFilter.Items.Clear();
            this.cmbValue.Items.Clear();
            this.dtpValue.Value = System.DateTime.Now;
            this.txtValue.Text = string.Empty;
        }
        #endregion

        #region btnDeleteDetail
        /// <summary>
        /// フィルター条件の条件削除
        /// </summary>
        private void btnDeleteFilter_Click(object sender, EventArgs e)
        {
            this.ClearErrorFilter();

            // "フィルター条件"行を削除する
            if (dSFilterUI.FilterUI.Rows.Count != 0) {
                // After the delete, the first remaining row has its AND/OR cleared, because the
                // first condition carries none. For example, deleting A from [(blank, A), (AND,
                // B)] leaves (blank, B).
                dSFilterUI.FilterUI[this.dgvFilter.CurrentRow.Index].Delete();

                // 条件リセット
                this.ClearFilterInputValue();

                // フィルター情報が1件以上存在する場合
                if (dSFilterUI.FilterUI.Rows.Count != 0) {
                    // ANDORを空白へ変更
                    dSFilterUI.FilterUI[0].ANDOR = string.Empty;

                    this.ChangeFormStatusFilter(FilterStatus.SelectAndOr);
                }
                else {
                    // When the last condition has been removed, the form goes back to Init, and
                    // the next condition starts without AND/OR.
                    this.ChangeFormStatusFilter(FilterStatus.Init);
                }
            }
        }
        #endregion

        #region CheckInputValue
        /// <summary>
        /// フィルター条件の入力値のチェック
        /// </summary>
        /// <returns>true:OK／false：NG</returns>
        private bool CheckFilterInputValue(bool flgUpdate)
        {
            // All checks run even after a failure, so every missing field shows its error icon at
            // once.
            bool flgResult = true;

            this.ClearErrorFilter();

            // フィルター条件が1件もない場合は、チェックしない。
            if (this.dSFilterUI.FilterUI.Rows.Count != 0 ) {
                // 先頭以外は、'AND/OR'選択するのが必須
                if (this.dgvFilter.CurrentRow.Index != 0) {
                    // A condition that is not first must have AND or OR.
                    if (cmbAndOr.SelectedIndex <= 0) {
                        // Each error icon is placed at the control's left, with padding -10
                        // pulling it 10 pixels toward the control.
                        erpANDOR.SetIconAlignment(cmbAndOr, ErrorIconAlignment.MiddleLeft);
                        erpANDOR.SetIconPadding(cmbAndOr, -10);

                        erpANDOR.SetError(cmbAndOr, "AND/OR条件が選択されていません。");
                        flgResult = false;
                    }
                }
                else {
                    // 更新の場合は、行を選択しているので、条件が含まれている。
                    if ((flgUpdate == false) && (this.dgvFilter.Rows.Count >= 1) && (cmbAndOr.SelectedIndex <= 0)) {
                        // This is reached when adding while rows exist and the current row is the
                        // first. The new row goes after the existing ones, so it needs AND/OR;
                        // updating the first row skips this check.
                        erpANDOR.SetIconAlignment(cmbAndOr, ErrorIconAlignment.MiddleLeft);
                        erpANDOR.SetIconPadding(cmbAndOr, -10);

                        erpANDOR.SetError(cmbAndOr, "AND/OR条件が選択されていません。");
                        flgResult = false;
                    }
                }
            }

            if (cmbItem.SelectedIndex <= 0) {
                erpItem.SetIconAlignment(cmbItem, ErrorIconAlignment.MiddleLeft);
                erpItem.SetIconPadding(cmbItem, -10);

                erpItem.SetError(cmbItem, "項目が選択されていません。");
                flgResult = false;
            }

            if (cmbFilter.SelectedIndex <= 0) {
                erpFilter.SetIconAlignment(cmbFilter, ErrorIconAlignment.MiddleLeft);
                erpFilter.SetIconPadding(cmbFilter, -10);

                erpFilter.SetError(cmbFilter, "フィルター条件が選択されていません。");
                flgResult = false;
            }

            if (cmbValue.Visible == true) {
                // An empty list is not checked; only a filled list with nothing or the blank
                // selected fails.
                if ((cmbValue.Items.Count != 0) && (cmbValue.SelectedIndex <= 0)) {
                    erpValue.SetIconAlignment(cmbValue, ErrorIconAlignment.MiddleLeft);
                    erpValue.SetIconPadding(cmbValue, -10);

                    erpValue.SetError(cmbValue, "値が選択されていません。");
                    flgResult = false;
                }
            }
            else {
                // When the list is hidden, the text box must hold at least one character; a value
                // made only of spaces passes.
                if (txtValue.Text.Length == 0) {
                    erpValue.SetIconAlignment(txtValue, ErrorIconAlignment.MiddleLeft);
                    erpValue.SetIconPadding(txtValue, -10);

                    erpValue.SetError(txtValue, "値が入力されていません。");
                    flgResult = false;
                }
            }

            return flgResult;
        }
        #endregion

        #region ClearError
        /// <summary>
        /// フィルター条件の入力エラーをクリアする。
        /// </summary>
        private void ClearErrorFilter()
        {
            // Both value controls share erpValue, so each one is cleared separately.
            erpANDOR.SetError(cmbAndOr, string.Empty);
            erpItem.SetError(cmbItem, string.Empty);
            erpFilter.SetError(cmbFilter, string.Empty);
            erpValue.SetError(cmbValue, string.Empty);
            erpValue.SetError(txtValue, string.Empty);
        }
        #endregion

        #endregion

        #region メインフォーム 送信先設定 イベント

        #region btnAddSendAdd
        /// <summary>
        /// 送信先設定の追加
        /// </summary>
        private void btnAddSendAdd_Click(object sender, EventArgs e)
        {
            // 入力値をチェックする。
            if (!CheckSendAddressValue()) {
                return;
            }

            // Recipients are kept as plain text while the form is open; btnOK_Click encodes the
            // whole list when saving.
            DSSendMailSettings.SendListRow dr = dSSendMailSettings.SendList.NewSendListRow();
            dr.ToAddress = txtSendAddress.Text;
            dr.ToAddDisplay = txtSendAddDisplay.Text;

            dSSendMailSettings.SendList.AddSendListRow(dr);
            // 一覧に現在行が無ければ、先頭行を現在行にする（Mono は行の追加で現在行を決めないため）
            if (this.dgvSendList.CurrentRow == null) {
                this.dgvSendList.CurrentCell = this.dgvSendList.Rows[0].Cells[0];
            }

            // 条件リセット
            this.ClearSendAddressInputValue();
        }
        #endregion

        #region btnUpdateSendAdd
        /// <summary>
        /// 送信先設定の更新
        /// </summary>
        private void btnUpdateSendAdd_Click(object sender, EventArgs e)
        {
            // 入力値をチェックする。
            if (!CheckSendAddressValue()) {
                return;
            }

            if (dgvSendList.Rows.Count == 0) {
                return;
            }

            // As with filters, the grid's current row index addresses the table row.
            dSSendMailSettings.SendList[this.dgvSendList.CurrentRow.Index].ToAddress = this.txtSendAddress.Text;
            dSSendMailSettings.SendList[this.dgvSendList.CurrentRow.Index].ToAddDisplay = this.txtSendAddDisplay.Text;

            // 条件リセット
            this.ClearSendAddressInputValue();
        }
        #endregion

        #region CheckSendAddressValue
        /// <summary>
        /// 送信先アドレスの入力値のチェック
        /// </summary>
        /// <returns>true:OK／false：NG</returns>
        private bool CheckSendAddressValue()
        {
            bool flgResult = true;

            this.ClearErrorSendAddress();

            // Only the address is required; the display name may stay empty.
            if (txtSendAddress.Text.Length == 0) {
                erpSendAddress.SetIconAlignment(txtSendAddress, ErrorIconAlignment.MiddleLeft);
                erpSendAddress.SetIconPadding(txtSendAddress, 0);

                erpSendAddress.SetError(txtSendAddress, "送信先アドレスが入力されていません。");
                flgResult = false;
            }

            return flgResult;
        }
        #endregion

        #region ClearInputValue
        /// <summary>
        /// 送信先アドレスの入力値クリア
        /// </summary>
        private void ClearSendAddressInputValue()
        {
            this.txtSendAddress.Text = string.Empty;
            this.txtSendAddDisplay.Text = string.Empty;
        }
        #endregion

        #region ClearErrorSendAddress
        /// <summary>
        /// 送信先アドレスの入力エラーをクリアする。
        /// </summary>
        private void ClearErrorSendAddress()
        {
            erpSendAddress.SetError(txtSendAddress, string.Empty);
            erpSendAddDisplay.SetError(txtSendAddDisplay, string.Empty);
        }
        #endregion

        #region btnDeleteSendAdd
        /// <summary>
        /// 送信先設定の削除
        /// </summary>
        private void btnDeleteSendAdd_Click(object sender, EventArgs e)
        {
            this.ClearErrorSendAddress();

            // "送信先設定"行を削除する
            if (dSSendMailSettings.SendList.Rows.Count != 0) {
                // The recipient at the grid's current row is deleted, and the entry fields are
                // cleared.
                dSSendMailSettings.SendList[this.dgvSendList.CurrentRow.Index].Delete();

                // 条件リセット
                this.ClearSendAddressInputValue();
            }
        }
        #endregion

        #region dgvSendList
        /// <summary>
        /// 送信先設定の選択
        /// </summary>
        private void dgvSendList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            this.ClearErrorSendAddress();

            if (e.RowIndex < 0) {
                return;
            }

            // "送信先アドレス"
            if (dgvSendList.Rows[e.RowIndex].Cells[0].Value.ToString().Length != 0) {
                txtSendAddress.Text = dgvSendList.Rows[e.RowIndex].Cells[0].Value.ToString();
            }

            // "送信先アドレス表示名"
            if (dgvSendList.Rows[e.RowIndex].Cells[1].Value.ToString().Length != 0) {
                txtSendAddDisplay.Text = dgvSendList.Rows[e.RowIndex].Cells[1].Value.ToString();
            }
        }
        #endregion

        #region btnTestSend
        /// <summary>
        /// 送信先設定のテスト送信ボタンイベント
        /// </summary>
        private void btnTestSend_Click(object sender, EventArgs e)
        {
            int port;
            // A port that does not parse is passed as 0 here, unlike the 25 that btnOK_Click
            // saves.
            int.TryParse(this.txtPort.Text, out port);
            // The test uses the current unencoded field values and the dataset, whose recipient
            // rows are decoded in memory at this point; nothing is saved.
            TestMailSend testMailSend = new TestMailSend(this.txtSMTPServer.Text, port, this.txtSMTPAuthUser.Text, this.txtSMTPAuthPassword.Text, this.txtFromAddress.Text, this.txtFromAddDisplay.Text, this.txtSubject.Text, this.chkSsl.Checked, this.dSSendMailSettings);
            testMailSend.ShowDialog(this);
            // ShowDialog does not dispose the form when it closes, so it is disposed here.
            testMailSend.Dispose();
        }
        #endregion

        #endregion

        #region btnDetail

        /// <summary>
        /// 詳細フィルター画面を表示する
        /// </summary>
        /// <param name="sender">イベントを送信したオブジェクト</param>
        /// <param name="e">イベント データを格納している EventArgs</param>
        private void btnDetail_Click(object sender, EventArgs e)
        {
            // The dialog receives the Notif dataset and the current query. detailQuery changes
            // only on OK, so Cancel keeps the earlier text.
            FilterDetail form = new FilterDetail(this.dSNotif, this.detailQuery);
            if (DialogResult.OK == form.ShowDialog(this)) {
                this.detailQuery = form.DetailQuery;
            }
        }

        #endregion
    }
}
