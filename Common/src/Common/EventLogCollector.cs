/*
 * Gathers recent Windows event log entries into a DSEventLog data set and filters them. Every
 * entry written inside the time window is first copied into a private staging set, with sequential
 * EventLogID values. The rows are then copied into the caller's set through one of three filters.
 * The first is a DataTable.Select expression taken from Notif.xml. The second is an expression
 * built per enabled notification from the Filter rows linked to it, using FilterQuery to map codes
 * to column names and operators. The third is a caller-supplied expression in the test variant.
 * Missing or unusable configuration either copies everything or nothing, depending on the path.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.IO;
using DataAccess;

namespace Common
{
    /// <summary>
    /// イベントログのコレクションクラス。
    /// </summary>
    public class EventLogCollector
    {
        /// <summary>
        /// Width of the collection window in milliseconds, counted back from the reference time.
        /// </summary>
        private double interval;
        /// <summary>
        /// Captured once when the object is built; CollectEventLog measures the window from this
        /// moment, so reusing one instance keeps the same cutoff on every call.
        /// </summary>
        private DateTime now = DateTime.Now;

        /// <summary>
        /// イベントログ抽出クラスのコンストラクタ。
        /// </summary>
        /// <param name="intervalValue">抽出するイベントログの間隔</param>
        public EventLogCollector(double intervalValue)
        {
            this.interval = intervalValue;
        }

        /// <summary>
        /// イベントログの収集を行います。
        /// </summary>
        /// <param name="dsEventLog">収集したイベントログを格納するデータセット</param>
        /// <param name="detailFilterFlag">イベントログ抽出の詳細フィルタ有効時 : true</param>
        /// <remarks>詳細フィルタ有効時は、すべてのログドを一度保存し詳細フィルタを行います。</remarks>
        public void CollectEventLog(DSEventLog dsEventLog, bool detailFilterFlag)
        {
            // Rows are staged here and copied into dsEventLog only after filtering; dsEventLog is
            // never cleared, so rows are appended to whatever it already holds.
            DSEventLog dsBeforeFilter = new DSEventLog();
            DSEventLog.EventLogDataTable tableBeforeFilter = dsBeforeFilter.EventLog;

            // 各ログ（かつ抽出時間内）を抽出
            EventLog[] evs = EventLog.GetEventLogs();
            foreach (EventLog ev in evs)
            {
                // Scans from the newest entry backwards so that the first entry outside the window
                // can end the scan of this log.
                for (int i = ev.Entries.Count - 1; i >= 0; i--)
                {
                    try
                    {
                        // With interval 60000 and now at 10:00:00, the cutoff is 09:59:00; an
                        // entry written exactly at 09:59:00 is excluded and stops the scan of this
                        // log.
                        if (ev.Entries[i].TimeWritten <= this.now.AddMilliseconds(-interval))
                        {
                            break;
                        }
                        DSEventLog.EventLogRow eventRowBeforeFilter = tableBeforeFilter.NewEventLogRow();
                        // Numbers rows 1, 2, 3… across all logs in scan order, because the staging
                        // table is shared by every log; the later Select calls sort on this
                        // column.
                        eventRowBeforeFilter.EventLogID = tableBeforeFilter.Rows.Count + 1;    // Indexを連番にしていれる
                        eventRowBeforeFilter.TimeWritten = ev.Entries[i].TimeWritten;
                        // Stores the LogType position (Information 0 … FailureAudit 4), not the
                        // EventLogEntryType value, so filters on EventType compare against 0–4.
                        eventRowBeforeFilter.EventType = EventType.GetEventTypeValue(ev.Entries[i].EntryType.ToString());
                        eventRowBeforeFilter.MachineName = ev.Entries[i].MachineName;
                        eventRowBeforeFilter.UserName = (ev.Entries[i].UserName ==null) ? "N/A" : ev.Entries[i].UserName;
                        eventRowBeforeFilter.Source = ev.Entries[i].Source;
                        eventRowBeforeFilter.Category = ev.Entries[i].Category;
                        eventRowBeforeFilter.CategoryNumber = ev.Entries[i].CategoryNumber;
                        // The mask keeps only the low 30 bits of InstanceId; for example
                        // 1073748860 becomes 7036.
                        eventRowBeforeFilter.InstanceID = ev.Entries[i].InstanceId & 1073741823;
                        eventRowBeforeFilter.Message = ev.Entries[i].Message;
                        tableBeforeFilter.AddEventLogRow(eventRowBeforeFilter);
                    }
                    catch (ArgumentException)
                    {
                        // Logs a warning and abandons only this log; rows already staged from it
                        // stay and the loop moves on to the next log.
                        EventLog.WriteEntry("NotifEventLog",
                            string.Format("ログ収集中に、イベントログの削除、上書きが行われました。ログ収集をスキップします。\r\n\r\n事象が発生したログ: {0}",ev.LogDisplayName),
                            EventLogEntryType.Warning);
                        break;
                    }
                }
            }

            // フィルタの適用とのフィルタ結果をぶち込んでクエリターン
            if (detailFilterFlag == true)
            {
                // Detailed filtering takes its expression from the first Filter row in Notif.xml
                // and ignores the Notif and Notif_Filter tables.
                DSNotif dsNotif = new DSNotif();
                string detailquery = string.Empty;
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\Notif.xml") == false)
                {
                    // Without the file, nothing is copied into dsEventLog on this path, unlike
                    // FilterEventLog, which copies everything.
                    return;
                }
                try
                {
                    dsNotif.ReadXml(AppDomain.CurrentDomain.BaseDirectory + "\\Notif.xml");
                }
                catch 
                {
                    //Notif.xml読み込み失敗時は何も抽出せずに終了
                    return;
                }
                // No Filter rows means nothing is copied.
                if (dsNotif.Filter.Count == 0)
                {
                    //詳細フィルタ無し時
                    return;
                }
                if (dsNotif.Filter[0].IsDetailQueryNull() == false && dsNotif.Filter[0].DetailQuery.Length != 0)
                {
                    //詳細フィルタを使用場合
                    detailquery = dsNotif.Filter[0].DetailQuery;
                }
                // When DetailQuery is null or empty, the empty expression makes Select return
                // every staged row, ordered by EventLogID.
                foreach (DataRow dr in dsBeforeFilter.EventLog.Select(detailquery,"EventLogID"))
                {
                    dsEventLog.EventLog.ImportRow(dr);
                }
            }
            else
            {
                // Without detailed filtering, the per-notification filters in Notif.xml decide
                // which rows are copied.
                this.FilterEventLog(dsBeforeFilter, dsEventLog);
            }            
        }

        /// <summary>
        /// テストの実行を行います。
        /// </summary>
        /// <param name="dsEventLog">収集したイベントログを格納するデータセット</param>
        /// <param name="detailFilter">検索を行う詳細フィルタの値</param>
        /// <exception cref="Exception">イベントログ収集を行う間に、イベントログの削除、クリア、上書きが行われたときにthorwされます</exception>
        public void CollectEventLogTest(DSEventLog dsEventLog, string detailFilter)
        {
            // Same collection as CollectEventLog, but the expression comes from the caller and a
            // log change aborts the whole run instead of skipping the log.
            DSEventLog dsBeforeFilter = new DSEventLog();
            DSEventLog.EventLogDataTable tableBeforeFilter = dsBeforeFilter.EventLog;

            // 各ログ（かつ抽出時間内）を抽出
            EventLog[] evs = EventLog.GetEventLogs();
            foreach (EventLog ev in evs)
            {
                for (int i = ev.Entries.Count - 1; i >= 0; i--)
                {
                    try
                    {
                        // Measures the window from the current clock on each comparison instead of
                        // the time the object was created.
                        if (ev.Entries[i].TimeWritten <= System.DateTime.Now.AddMilliseconds(-interval))
                        {
                            break;
                        }
                        DSEventLog.EventLogRow eventRowBeforeFilter = tableBeforeFilter.NewEventLogRow();
                        eventRowBeforeFilter.EventLogID = tableBeforeFilter.Rows.Count + 1;    // Indexを連番にしていれる
                        eventRowBeforeFilter.TimeWritten = ev.Entries[i].TimeWritten;
                        eventRowBeforeFilter.EventType = EventType.GetEventTypeValue(ev.Entries[i].EntryType.ToString());
                        eventRowBeforeFilter.MachineName = ev.Entries[i].MachineName;
                        eventRowBeforeFilter.UserName = (ev.Entries[i].UserName == null) ? "N/A" : ev.Entries[i].UserName;
                        eventRowBeforeFilter.Source = ev.Entries[i].Source;
                        eventRowBeforeFilter.Category = ev.Entries[i].Category;
                        eventRowBeforeFilter.CategoryNumber = ev.Entries[i].CategoryNumber;
                        eventRowBeforeFilter.InstanceID = ev.Entries[i].InstanceId & 1073741823;
                        eventRowBeforeFilter.Message = ev.Entries[i].Message;
                        tableBeforeFilter.AddEventLogRow(eventRowBeforeFilter);
                    }
                    catch (ArgumentException)
                    {
                        // Thrown before any row reaches dsEventLog, because the copy below runs
                        // only after all logs are scanned.
                        throw (new Exception(string.Format("ログ収集中に、イベントログの削除、上書きが行われました。ログ収集を中止します。\r\n\r\n事象が発生したログ: {0}",ev.LogDisplayName)));
                }
                }
            }

            // An empty detailFilter returns every staged row; an invalid expression makes Select
            // throw.
            foreach (DataRow dr in dsBeforeFilter.EventLog.Select(detailFilter,"EventLogID"))
            {
                dsEventLog.EventLog.ImportRow(dr);
            }            
        }

        /// <summary>
        /// 取得した取得文字列(フィルタ有効)を、検索文字列に変換し、コピー元から抽出コピーする。
        /// </summary>
        /// <param name="dsBeforeFilter">全ログ(フィルタ無し)</param>
        /// <param name="dsAfterFilter">抽出後(フィルタ有効)</param>
        private void FilterEventLog(DSEventLog dsBeforeFilter, DSEventLog dsAfterFilter)
        {
            //抽出処理後の保管場所である、dsAfterFilterが返却値となるので
            //それのAddNew的な処理を実施。

            //有効なFilterが1つも無かった場合はtrue
            //戻り値が明確のため、エラー処理は行わない
            bool invalidFilterFlag = true;

            // Copies every staged row to dsAfterFilter when Notif.xml is missing, unreadable or
            // has no Notif rows, or when no enabled notification has a linked filter. Otherwise it
            // appends the rows matched by each enabled notification's expression.
            DSNotif ds = new DSNotif();

            if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\Notif.xml") == false)
            {
                // 取得対象の場合は、そのままコピー
                foreach (DSEventLog.EventLogRow eventRow in dsBeforeFilter.EventLog)
                {
                    dsAfterFilter.EventLog.ImportRow(eventRow);
                }
                return;
            }

            try
            {
                ds.ReadXml(AppDomain.CurrentDomain.BaseDirectory + "\\Notif.xml");
            }
            catch (Exception)
            {
                //notif.xml読み込み失敗時は、全ログを通知対象とする。
                foreach (DSEventLog.EventLogRow eventRow in dsBeforeFilter.EventLog)
                {
                    dsAfterFilter.EventLog.ImportRow(eventRow);
                }
                return;
            }

            // 有効な通知設定が１つも存在しない場合
            if (ds.Notif.Rows.Count == 0)
            {
                // 取得対象の場合は、そのままコピー
                foreach (DSEventLog.EventLogRow eventRow in dsBeforeFilter.EventLog)
                {
                    dsAfterFilter.EventLog.ImportRow(eventRow);
                }
                return;
            }

            #region FilterQUERYの作成

            //フィルターの数だけループ
            foreach (DSNotif.NotifRow notifRow in ds.Notif)
            {
                // A disabled notification contributes no rows and does not count as a valid
                // filter.
                if (false == notifRow.Enabled)
                {
                    //Notif.Enabled=無効の場合は、コレクションしない
                    continue;
                }

                //Notif_Filterからフィルタファイル名のリストを取得。
                DSNotif.Notif_FilterRow[] notifFilterRows = (DSNotif.Notif_FilterRow[])
                    ds.Notif_Filter.Select(string.Format("NotifID = {0}", notifRow.NotifID));

                // A notification with no linked Notif_Filter rows is skipped and leaves
                // invalidFilterFlag unchanged.
                if (notifFilterRows.Length == 0)
                {
                    continue;
                }

                // Builds an IN list of the linked filter IDs; FilterIDs 3 and 5 give "FilterID IN
                // ( 3 , 5)".
                StringBuilder filterWhere = new StringBuilder();
                foreach (DSNotif.Notif_FilterRow nfrow in notifFilterRows)
                {
                    if (filterWhere.Length == 0)
                    {
                        filterWhere.Append("FilterID IN ( ");
                    }
                    else
                    {
                        filterWhere.Append(" , ");
                    }
                    filterWhere.Append(nfrow.FilterID);
                }
                filterWhere.Append(")");

                //FilterにてFilterIDが合致するレコードを取り出す。
                DSNotif.FilterRow[] filterRows = (DSNotif.FilterRow[])ds.Filter.Select(filterWhere.ToString(),"FilterID");

                // Each row adds "Column Operator 'Value' ", preceded by its own AND/OR when ANDOR
                // is set, in FilterID order. Row Source/LIKE/"Disk", followed by a row with ANDOR
                // 1, EventType, operator 0 and value "2", gives "Source LIKE '%Disk%'  OR
                // EventType = '2' ".
                StringBuilder filterQuery = new StringBuilder();
                foreach (DSNotif.FilterRow fr in filterRows)
                {
                    if (fr.IsANDORNull() == false)
                    {
                        filterQuery.Append(" ");
                        filterQuery.Append(FilterQuery.GetAndOr((FilterQuery.AndOr)fr.ANDOR));
                        filterQuery.Append(" ");
                    }
                    filterQuery.Append(FilterQuery.GetItem((FilterQuery.EventItem)fr.Item));
                    filterQuery.Append(" ");
                    filterQuery.Append(FilterQuery.GetFilter(fr.Filter));
                    filterQuery.Append(" '");
                    // Only the two LIKE operators get % on both sides, turning the value into a
                    // contains match.
                    if (FilterQuery.GetFilter(fr.Filter) == "LIKE" || FilterQuery.GetFilter(fr.Filter) == "NOT LIKE")
                    {
                        filterQuery.Append("%");
                        // Doubles single quotes so that a value such as O'Brien stays inside one
                        // quoted literal: 'O''Brien'.
                        filterQuery.Append(fr.Value.Replace("'", "''"));
                        filterQuery.Append("%");
                    }
                    else
                    {
                        filterQuery.Append(fr.Value.Replace("'", "''"));
                    }
                    filterQuery.Append("' ");
                }
                

                #endregion


                #region FilterQUERYを使用し抽出

                // If no Filter row matched the IN list, the expression is empty and Select returns
                // every staged row.
                DataRow[] dr = dsBeforeFilter.EventLog.Select(filterQuery.ToString(),"EventLogID");

                foreach (DataRow row in dr)
                {
                    // Rows are appended per notification, so a row matched by two enabled
                    // notifications is imported twice.
                    dsAfterFilter.EventLog.ImportRow(row);
                }

                // Set as soon as one enabled notification with linked filters has run, even if its
                // expression matched nothing.
                invalidFilterFlag = false;
                #endregion

            }

            // 一度有効な通知設定を通したイベントログが１件もないとき。
            if (invalidFilterFlag == true)
            {
                // 取得対象の場合は、そのままコピー
                foreach (DSEventLog.EventLogRow eventRow in dsBeforeFilter.EventLog)
                {
                    // No enabled notification had a filter, so every staged row is passed on.
                    dsAfterFilter.EventLog.ImportRow(eventRow);
                }
            }            
        }
    }
}
