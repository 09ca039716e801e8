/*
 * Provides a dialog for composing a detail filter query over event log records and previewing its
 * results. The header buttons insert column names, numeric event type codes, comparison operators
 * and AND/OR at the caret of the query box, then return focus to it. Preview runs
 * EventLogCollector.CollectEventLogTest on a BackgroundWorker over the last N minutes, then binds
 * the rows to the grid, newest first. OK first test-runs the query over a one-minute window and
 * rejects it on error. On success it sets the FilterDetail flag on the first Notif row, creating
 * that row if the table is empty, and stores the text for DetailQuery.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Common;
using DataAccess;

namespace NotifEventLogUI
{
    /// <summary>
    /// features:詳細フィルター画面
    /// <para id="history">history:2011.05.10               新規作成</para>
    /// </summary>
    public partial class FilterDetail : Form
    {
        /// <value>メモリー上のデータベース</value>
        DSNotif _dsNotif = new DSNotif();
        /// <value>詳細クエリー</value>
        string _detailQuery = string.Empty;

        #region 基本操作
        /// <summary>
        /// features:初期化
        /// </summary>
        /// <param name="dsNotif">メモリー上のデータベース</param>
        /// <param name="detailQuery">詳細クエリー</param>
        public FilterDetail(DSNotif dsNotif, string detailQuery)
        {
            // Both values are only stored here; the query reaches rtxQuery in FilterDetail_Load,
            // because the control does not exist until InitializeComponent runs. This replaces the
            // instance made by the field initializer with the one the caller passed in.
            _dsNotif = dsNotif;           
            _detailQuery = detailQuery;
            
            // Builds the controls and wires every click, Opening, CellFormatting and
            // BackgroundWorker handler used below.
            InitializeComponent();
        }
        #endregion

        #region プロパティー
        /// <summary>
        /// features:詳細クエリー
        /// </summary>
        public string DetailQuery
        {
            // Returns the constructor's query until OK succeeds; after that it holds the accepted
            // text, or an empty string if the box held only blanks.
            get
            {
                return _detailQuery;
            }
            // Only changes the field; once the form has loaded, rtxQuery is not updated from it.
            set
            {
                _detailQuery = value;
            }
        }
        #endregion
        
        #region イベント ハンドル
        // 読み込み時
        private void FilterDetail_Load(object sender, EventArgs e)
        {
            // 詳細クエリーを表示
            rtxQuery.LanguageOption = RichTextBoxLanguageOptions.DualFont;
            // Shows the incoming query as the starting text; Cancel leaves _detailQuery at this
            // value.
            rtxQuery.Text = _detailQuery;
        }
        #region イベントログでフィルター対象とする項目
        /// <summary>
        /// イベントの種類ボタン押下時
        /// </summary>
        private void btnEventType_Click(object sender, EventArgs e)
        {
            // EventType
            rtxQuery.SelectedText = "EventType";
            
            // クエリーTEXTにフォーカスを移す。
            rtxQuery.Focus();
        }

        /// <summary>
        /// コンピュータ名ボタン押下時
        /// </summary>
        private void btnMachineName_Click(object sender, EventArgs e)
        {
            // MachineName
            rtxQuery.SelectedText = "MachineName";

            // クエリーTEXTにフォーカスを移す。
            rtxQuery.Focus();
        }

        /// <summary>
        /// ユーザーボタン押下時
        /// </summary>
        private void btnUser_Click(object sender, EventArgs e)
        {
            // UserName
            rtxQuery.SelectedText = "UserName";

            // クエリーTEXTにフォーカスを移す。
            rtxQuery.Focus();
        }

        /// <summary>
        /// ソースボタン押下時
        /// </summary>
        private void btnSource_Click(object sender, EventArgs e)
        {
            // Source
            rtxQuery.SelectedText = "Source";

            // クエリーTEXTにフォーカスを移す。
            rtxQuery.Focus();
        }

        /// <summary>
        /// カテゴリーボタン押下時
        /// </summary>
        private void btnCategory_Click(object sender, EventArgs e)
        {
            // Category
            rtxQuery.SelectedText = "Category";

            // クエリーTEXTにフォーカスを移す。
            rtxQuery.Focus();
         }
        /// <summary>
        /// カテゴリー番号ボタン押下時
        /// </summary>
        private void btnCategoryNumber_Click(object sender, EventArgs e)
        {
            // CategoryNumber
            rtxQuery.SelectedText = "CategoryNumber";

            // クエリーTEXTにフォーカスを移す。
            rtxQuery.Focus();
        }
        /// <summary>
        /// イベントIDボタン押下時
        /// </summary>
        private void btnEventId_Click(object sender, EventArgs e)
        {
            // InstanceID
            rtxQuery.SelectedText = "InstanceID";

            // クエリーTEXTにフォーカスを移す。
            rtxQuery.Focus();
        }
        /// <summary>
        /// メッセージボタン押下時
        /// </summary>
        private void btnMessage_Click(object sender, EventArgs e)
        {
            // Message
            rtxQuery.SelectedText = "Message";

            // クエリーTEXTにフォーカスを移す。
            rtxQuery.Focus();
        }
        #endregion
        #region イベントログでフィルター対象とする項目値
        // 情報ボタン押下時
        private void btnEventTypeInformation_Click(object sender, EventArgs e)
        {
            // Information
            rtxQuery.SelectedText =
                ((int)EventType.LogType.Information).ToString();

            // クエリーTEXTにフォーカスを移す。
            rtxQuery.Focus();
        }
        // 警告ボタン押下時
        private void btnEventTypeWarning_Click(object sender, EventArgs e)
        {
            // Warning
            rtxQuery.SelectedText =
                ((int)EventType.LogType.Warning).ToString();

            // クエリーTEXTにフォーカスを移す。
            rtxQuery.Focus();
        }
        // エラーボタン押下時
        private void btnEventTypeError_Click(object sender, EventArgs e)
        {
            // Error
            rtxQuery.SelectedText =
                ((int)EventType.LogType.Error).ToString();

            // クエリーTEXTにフォーカスを移す。
            rtxQuery.Focus();
        }
        // 成功監査ボタン押下時
        private void btnEventTypeAuditSuccessful_Click(object sender, EventArgs e)
        {
            // SuccessAudit
            rtxQuery.SelectedText =
                ((int)EventType.LogType.SuccessAudit).ToString();

            // クエリーTEXTにフォーカスを移す。
            rtxQuery.Focus();
        }

        // 失敗監査ボタン押下時
        private void btnEventTypeAuditFailure_Click(object sender, EventArgs e)
        {
            // FailureAudit
            rtxQuery.SelectedText =
                ((int)EventType.LogType.FailureAudit).ToString();

            // クエリーTEXTにフォーカスを移す。
            rtxQuery.Focus();
        }
        #endregion
        #region 条件記号
        /// <summary>
        /// 一致ボタン押下時
        /// </summary>
        private void btnEqual_Click(object sender, EventArgs e)
        {
            // =
            rtxQuery.SelectedText = " = ";

            // クエリーTEXTにフォーカスを移す。
            rtxQuery.Focus();
        }

        /// <summary>
        /// 以外ボタン押下時
        /// </summary>
        private void btnExcept_Click(object sender, EventArgs e)
        {
            // <>
            rtxQuery.SelectedText = " <> ";

            // クエリーTEXTにフォーカスを移す。
            rtxQuery.Focus();
        }

        /// <summary>
        /// 大なりボタン押下時
        /// </summary>
        private void btnLarge_Click(object sender, EventArgs e)
        {
            // >
            rtxQuery.SelectedText = " > ";

            // クエリーTEXTにフォーカスを移す。
            rtxQuery.Focus();
        }

        /// <summary>
        /// 小なりボタン押下時
        /// </summary>
        private void btnSmall_Click(object sender, EventArgs e)
        {
            // <
            rtxQuery.SelectedText = " < ";

            // クエリーTEXTにフォーカスを移す。
            rtxQuery.Focus();
        }

        /// <summary>
        /// 以上ボタン押下時
        /// </summary>
        private void btnMoreThan_Click(object sender, EventArgs e)
        {
            // >=
            rtxQuery.SelectedText = " >= ";

            // クエリーTEXTにフォーカスを移す。
            rtxQuery.Focus();
        }

        /// <summary>
        /// 以下ボタン押下時
        /// </summary>
        private void btnNotMoreThan_Click(object sender, EventArgs e)
        {
            // <=
            rtxQuery.SelectedText = " <= ";

            // クエリーTEXTにフォーカスを移す。
            rtxQuery.Focus();
        }

        /// <summary>
        /// 含むボタン押下時
        /// </summary>
        private void btnLike_Click(object sender, EventArgs e)
        {
            // LIKE '%値を入力%'
            rtxQuery.SelectedText = " LIKE '%値を入力%' ";

            // クエリーTEXTにフォーカスを移す。
            rtxQuery.Focus();
        }

        /// <summary>
        /// 含まないボタン押下時
        /// </summary>
        private void btnNotLike_Click(object sender, EventArgs e)
        {
            // NOT LIKE '%値を入力%'
            rtxQuery.SelectedText = " NOT LIKE '%値を入力%' ";

            // クエリーTEXTにフォーカスを移す。
            rtxQuery.Focus();
        }
        #endregion
        #region 論理条件ボタン
        /// <summary>
        /// ANDボタン押下時
        /// </summary>
        private void btnAnd_Click(object sender, EventArgs e)
        {
            // AND
            rtxQuery.SelectedText = " AND ";

            // クエリーTEXTにフォーカスを移す。
            rtxQuery.Focus();
        }

        /// <summary>
        /// ORボタン押下時
        /// </summary>
        private void btnOr_Click(object sender, EventArgs e)
        {
            // OR
            rtxQuery.SelectedText = " OR ";

            // クエリーTEXTにフォーカスを移す。
            rtxQuery.Focus();
        }
        #endregion
        #region プレビューボタン
        // クエリーを実行、実行結果をプレビュー。
        private void btnPreview_Click(object sender, EventArgs e)
        {
            // バックグラウンドが動作中で無い事を確認。
            if (bgwPreview.IsBusy == false)
            {
                // 引数
                List<string> args = new List<string>();
                // The worker reads these by position: index 0 is the query text and index 1 is the
                // minutes value. Both are read here on the UI thread, so DoWork never touches a
                // control.
                args.Add(rtxQuery.Text);
                // The designer limits the spinner to 0–9999, with 3 as the starting value.
                args.Add(nudSearchScope.Value.ToString());
          
                // 動作していない場合は、実行依頼を行う。
                bgwPreview.RunWorkerAsync(args);

                // カーソルを砂時計に変更。
                UseWaitCursor = true;
            }
        }
        // DoWork
        private void bgwPreview_DoWork(object sender, DoWorkEventArgs e)
        {
            // 引数
            string strQuery = ((List<string>)e.Argument)[0];
            // Turns the string back into a number. It is multiplied by 60 and 1000 below, so 3
            // minutes becomes 180000 milliseconds.
            double dblSearchScope = Convert.ToDouble(((List<string>)e.Argument)[1]);
            // 戻り値
            DSEventLog d = new DSEventLog();

            // A new collector is made for each run, so nothing is shared with earlier previews.
            EventLogCollector _eventLogCollector =
                new EventLogCollector(dblSearchScope * 60 * 1000);
            // The rethrown exception leaves DoWork, and the BackgroundWorker hands it to
            // RunWorkerCompleted as e.Error instead of crashing the UI.
            try
            {
                // 検索する。
                _eventLogCollector.CollectEventLogTest(d, strQuery);
            }
            catch (Exception)
            {
                // Rethrows unchanged, so e.Error.Message in the completion handler is the
                // collector's own message.
                throw;
            }

            // Only reached when the search finished; on an exception e.Result stays unset.
            e.Result = d;
        }
        // プレビューボタンの動作終了時
        private void bgwPreview_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Starts from an empty result set. After an error or a null result the grid is then
            // bound to an empty table, so rows from an earlier preview do not stay on screen.
            DSEventLog d = new DSEventLog();
            // 例外時
            if (e.Error != null)
            {
                // The dialog is owned by the form, and the collector's message follows a blank
                // line under the fixed heading text.
                MessageBox.Show(
                    this,
                    "イベント収集中にエラーが発生しました。" + "\r\n" +
                    "\r\n" +
                    e.Error.Message,
                    "クエリーエラー",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            // 通常時
            else if (e.Result != null)
            {
                // DoWork always stores a DSEventLog, so this cast matches what the worker
                // produced.
                d = (DSEventLog)e.Result;
            }

            // 日付の降順でソート
            d.EventLog.DefaultView.Sort = "TimeWritten DESC";

            // DataGridViewにデータソースを代入。
            dgvQueryPreview.DataSource = d.EventLog;

            // カーソルを元に戻す。
            UseWaitCursor = false;
        }
        #endregion
        #region OK ボタン
        // OKボタンが押された時
        private void btnOk_Click(object sender, EventArgs e)
        {
            // データベースに行が無い場合
            if (_dsNotif.Notif.Count == 0)
            {
                // Runs only when the Notif table is empty. It guarantees that Notif[0], used in
                // both branches below, exists; without it the indexer would fail on a fresh data
                // set.
                DSNotif.NotifRow row = _dsNotif.Notif.NewNotifRow();
                // The new row gets NotifID 1, an empty name, enabled, and no detail filter until a
                // query passes below.
                row.NotifID = 1;
                row.Name = string.Empty;
                row.Enabled = true;
                row.FilterDetail = false;
                // Added before any branch writes FilterDetail, so both the blank case and the
                // valid case update this row.
                _dsNotif.Notif.AddNotifRow(row);
            }

            // 詳細クエリーが空白または改行のみの場合
            if ((rtxQuery.Text.Replace(" ", string.Empty).Replace("　", string.Empty).Trim()).Length == 0)
            {
                _dsNotif.Notif[0].FilterDetail = false;
                _detailQuery = string.Empty;
            }
            // 内容がある場合
            else
            {
                // クエリーが正しいか検査
                DSEventLog d = new DSEventLog();
                // Validation uses a fixed one-minute window (60000), independent of the preview
                // spinner. It runs synchronously on the UI thread, so a slow query blocks the
                // dialog until it finishes.
                EventLogCollector _eventLogCollector =
                    new EventLogCollector(1 * 60 * 1000);
                // Only success or failure matters here; the rows collected into d are discarded.
                try
                {
                    // 検索する。
                    _eventLogCollector.CollectEventLogTest(d, rtxQuery.Text);
                }
                catch (Exception ex)
                {
                    // The message says that a query with errors cannot be set as the detail
                    // filter, and appends the collector's error text.
                    MessageBox.Show(
                        this,
                        "イベント収集中にエラーが発生しました。" + "\r\n" +
                        "クエリーにエラーがある場合は、詳細フィルターを設定できません。" + "\r\n" +
                        "クエリーエラーが無い状態でOKをクリックしてください。" + "\r\n" +
                        "\r\n" +
                        ex.Message,
                        "クエリーエラー",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    // Leaves the dialog open, with neither the FilterDetail flag nor _detailQuery
                    // changed, so the user can correct the query and press OK again.
                    return;
                }

                // Writes to the DSNotif passed to the constructor, so the flag is set on the
                // caller's data set.
                _dsNotif.Notif[0].FilterDetail = true;
                // The raw text is kept, including surrounding spaces and newlines; only the blank
                // test above ignores them.
                _detailQuery = rtxQuery.Text;
            }

            // Set only after one of the two branches has updated the flag and the query, so an OK
            // result always comes with consistent values.
            DialogResult = DialogResult.OK;

            Close();
        }
        #endregion
        #region キャンセル ボタン
        // キャンセルボタンが押された時
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Neither the data set nor _detailQuery is touched, so DetailQuery still returns the
            // constructor's value.
            DialogResult = DialogResult.Cancel;

            Close();
        }
        #endregion
        #region コンテキスト メニュー「編集」押下時
        // プレビュー
        private void tsmiPreview_Click(object sender, EventArgs e)
        {
            // Reuses the button handler, including its IsBusy guard, so pressing F5 during a
            // running preview does nothing.
            btnPreview_Click(sender, e);
        }

        // 元に戻す
        private void tsmiUndo_Click(object sender, EventArgs e)
        {
            // Undo and Redo are enabled in the menu only when the text box reports CanUndo or
            // CanRedo; see cmnuQueryText_Opening.
            rtxQuery.Undo();
        }
        // やり直し
        private void tsmiRedo_Click(object sender, EventArgs e)
        {
            // Enabled only when rtxQuery.CanRedo was true as the menu opened.
            rtxQuery.Redo();
        }

        // 切り取り
        private void tsmiCut_Click(object sender, EventArgs e)
        {
            // Cut, Copy and Paste stay enabled whatever the selection or clipboard holds; the text
            // box's own methods decide what happens.
            rtxQuery.Cut();
        }
        // コピー
        private void tsmiCopy_Click(object sender, EventArgs e)
        {
            // Copies the current selection of the query box.
            rtxQuery.Copy();
        }
        // 貼り付け
        private void tsmiPaste_Click(object sender, EventArgs e)
        {
            // Pastes at the caret, replacing any selected text.
            rtxQuery.Paste();
        }
        // 削除
        private void tsmiDelete_Click(object sender, EventArgs e)
        {
            // Replaces the selection with nothing. The Opening handler disables this item when the
            // selection is empty.
            rtxQuery.SelectedText = string.Empty;
        }
        // すべて選択
        private void tsmiSelectAll_Click(object sender, EventArgs e)
        {
            // Selects the whole query so that the next Cut, Copy or Delete acts on all of it.
            rtxQuery.SelectAll();
        }
        #endregion
        #region コンテキストメニュー「編集」の有効・無効
        /// <summary>
        /// 編集メニュー表示前
        /// テキストボックスの選択テキストの有無、元に戻す・やり直しの可否により、
        /// 該当する項目の有効/無効を切り替える。
        /// </summary>
        private void cmnuQueryText_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Focus moves to the query box before its selection and undo state are read below.
            rtxQuery.Focus();

            // An empty selection means Delete would have nothing to remove.
            if (rtxQuery.SelectedText.Length == 0)
            {
                // With no selection, Delete is disabled.
                tsmiDelete.Enabled = false;
            }
            else
            {
                // With any selected text, Delete is enabled.
                tsmiDelete.Enabled = true;
            }

            // Undo follows the text box's undo history, which the inserting buttons also add to.
            if (rtxQuery.CanUndo == true)
            {
                // Enabled when the text box can undo.
                tsmiUndo.Enabled = true;
            }
            else
            {
                // Disabled when there is nothing to undo.
                tsmiUndo.Enabled = false;
            }
            // Redo is available only after an undo that has not been overwritten by new editing.
            if (rtxQuery.CanRedo == true)
            {
                // Enabled when the text box can redo.
                tsmiRedo.Enabled = true;
            }
            else
            {
                // Disabled when there is nothing to redo.
                tsmiRedo.Enabled = false;
            }
        }
        #endregion
        #region プレビュー リスト
        // 値表示前
        private void dgvQueryPreview_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only the event type column is rewritten. Its stored integer is turned into display
            // text by EventType.GetValueEventType, and the other columns keep their default
            // formatting.
            DataGridView d = (DataGridView)sender;

            // 列がイベントの種類の場合
            if (d.Columns[e.ColumnIndex].Name == eventTypeDataGridViewTextBoxColumn.Name)
            {
                // "1"を"警告"に変換
                e.Value = EventType.GetValueEventType((EventType.LogType)Convert.ToInt32(e.Value));

                // 値を設定したことを通知
                e.FormattingApplied = true;
            }
        }
        #endregion
        #endregion
    }
}
