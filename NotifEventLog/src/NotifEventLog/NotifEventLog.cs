/*
 * Windows service that regularly mails recent event log entries. The constructor starts a timer
 * whose period is Settings.Interval minutes. Each tick checks for SendMailSettings.xml. Under a
 * lock on the timer, SendNotif then reads SMTP settings and recipients from that file, reads
 * optional filter settings from Notif.xml, collects events into a DSEventLog and sends them
 * through NotifMail. Problems are written as warnings or errors to the Application log under the
 * NotifEventLog source.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.ServiceProcess;
using System.Text;

using System.Timers;

using DataAccess;
using Common;
using NotifEventLog.Properties;

namespace NotifEventLog
{
    public partial class NotifEventLog : ServiceBase
    {
        private Timer timNotifEL;
        /// <summary>
        /// Mail settings dataset: loaded in OnStart, replaced by a fresh load in SendNotif on every
        /// tick, then cleared and set to null afterwards.
        /// </summary>
        private DSSendMailSettings sms;
        /// <summary>
        /// Notification filter dataset, rebuilt by each SendNotif call.
        /// </summary>
        private DSNotif notif;

        public NotifEventLog()
        {
            InitializeComponent();
            sms = new DSSendMailSettings();

            timNotifEL = new Timer();
            timNotifEL.Elapsed += new System.Timers.ElapsedEventHandler(timNotifEL_Elapsed);
            timNotifEL.AutoReset = true;
            // Interval is in minutes: the default of 1 gives 1 × 60000 = 60000 ms between ticks.
            timNotifEL.Interval = Settings.Default.Interval * 60000d;
            // The timer runs from construction, so ticks do not depend on OnStart succeeding; each
            // tick checks the settings file again itself.
            timNotifEL.Enabled = true;
        }

        /// <summary>
        /// サービス開始時の動作
        /// </summary>
        /// <param name="args"></param>
        protected override void OnStart(string[] args)
        {
            //通知送信用の設定ファイルが存在しない場合は、起動をキャンセル
            if (!File.Exists(
                AppDomain.CurrentDomain.BaseDirectory + "\\SendMailSettings.xml"
              )
            )
            {
                StringBuilder sbE = new StringBuilder();
                sbE.Append("NotifEventLog起動中に問題が発生しました。\r\n\r\n");

                sbE.Append("通知送信用の設定ファイルが存在しません。\r\n");
                sbE.Append("設定用画面からメール通知の設定をしてください。");
                this.evtlogNotifEL.WriteEntry(sbE.ToString(), EventLogEntryType.Warning);
                // Returning only logs the warning; the service keeps running and the timer stays
                // active.
                return;
            }

            // Clearing first stops rows from an earlier load from piling up next to the newly read
            // ones.
            sms.Clear();
            sms.ReadXml(
                AppDomain.CurrentDomain.BaseDirectory + "\\SendMailSettings.xml"
              );
        }

        /// <summary>
        /// サービス停止時の動作
        /// </summary>
        protected override void OnStop()
        {
        }

        // 通知イベント発生時の動作
        private void timNotifEL_Elapsed(object sender, ElapsedEventArgs e)
        {
            //通知送信用の設定ファイルが存在しない場合は、起動をキャンセル
            if (!File.Exists(
                    AppDomain.CurrentDomain.BaseDirectory + "\\SendMailSettings.xml"
                )
            )
            {
                StringBuilder sbE = new StringBuilder();
                sbE.Append("イベント取得、通知送信の処理中に問題が発生しました。\r\n");
                sbE.Append("処理をスキップします。\r\n\r\n");

                sbE.Append("通知送信用の設定ファイルが存在しません。\r\n");
                sbE.Append("設定用画面からメール通知の設定をしてください。");
                this.evtlogNotifEL.WriteEntry(sbE.ToString(), EventLogEntryType.Warning);
                // Only this tick is skipped; the next tick checks the file again.
                return;
            }

            //通知送信関連処理（処理が間隔より長引いた場合は、前の処理の終了を待つ）
            lock (this.timNotifEL)
            {
                // The lock on the timer object runs ticks one at a time: with AutoReset, a new
                // Elapsed can fire on another thread while the previous send is still running, and
                // that tick waits here.
                SendNotif();

                //後片付け
                sms.Clear();
                // SendNotif creates a new dataset on every call, so dropping this one does not
                // affect the next tick.
                sms = null;
            }
        }

        /// <summary>
        /// 通知送信処理
        /// </summary>
        private void SendNotif()
        {
            //イベント収集作成
            EventLogCollector elc
              = new EventLogCollector(Settings.Default.Interval * 60000d);

            //送信者設定情報をXMLから読み込む
            sms = new DSSendMailSettings();
            sms.Clear();
            sms.ReadXml(
                AppDomain.CurrentDomain.BaseDirectory + "\\SendMailSettings.xml"
              );

            //送信者設定情報をデータテーブル変換
            DSSendMailSettings.SMTPSettingDataTable dtSMTPSettings = sms.SMTPSetting;
            DSSendMailSettings.SendListDataTable dtSendList = sms.SendList;

            //SMTPサーバ名のチェック
            if (dtSMTPSettings[0].IsSMTPServerNull() || dtSMTPSettings[0].SMTPServer.Length == 0)
            {
                //SMTPサーバ名がない場合は、通知送信をスキップ
                return;
            }

            //送信元アドレスのチェック
            if (dtSMTPSettings[0].IsFromAddressNull() || dtSMTPSettings[0].FromAddress.Length == 0)
            {
                //送信元アドレスがない場合は、通知送信をスキップ
                return;
            }

            //送信者設定項目を取り出し
            string smtpSvrName = Common.Encryption.Decode(dtSMTPSettings[0].SMTPServer);
            // All settings come from row 0 of SMTPSetting, so the table must have at least one
            // row. Port is used as stored, without decoding.
            int smtpPortNo = dtSMTPSettings[0].Port;

            // Optional fields fall back to an empty string when null or empty; an empty user name
            // later selects the NotifMail constructor without authentication.
            string smtpUserName = (!dtSMTPSettings[0].IsSMTPAuthUserNull() && dtSMTPSettings[0].SMTPAuthUser.Length != 0) ? Common.Encryption.Decode(dtSMTPSettings[0].SMTPAuthUser) : string.Empty;
            string smtpPassword = (!dtSMTPSettings[0].IsSMTPAuthPassNull() && dtSMTPSettings[0].SMTPAuthPass.Length != 0) ? Common.Encryption.Decode(dtSMTPSettings[0].SMTPAuthPass) : string.Empty;

            string fromAddress = Common.Encryption.Decode(dtSMTPSettings[0].FromAddress);
            string fromAddressDisplayName = (!dtSMTPSettings[0].IsFromAddDisplayNull() && dtSMTPSettings[0].FromAddDisplay.Length != 0) ? Common.Encryption.Decode(dtSMTPSettings[0].FromAddDisplay) : string.Empty;
            string subject = (!dtSMTPSettings[0].IsSubjectNull() && dtSMTPSettings[0].Subject.Length != 0) ? Common.Encryption.Decode(dtSMTPSettings[0].Subject) : string.Empty;
            // SSL is stored as encoded text. After decoding, Convert.ToBoolean accepts only true
            // or false in any letter case, and any other text throws FormatException. A missing
            // value means no SSL.
            bool ssl = (!dtSMTPSettings[0].IsSSLNull() && dtSMTPSettings[0].SSL.Length != 0) ? Convert.ToBoolean(Common.Encryption.Decode(dtSMTPSettings[0].SSL)) : false;

            //送信先アドレスリストを送信者設定情報から取り出し
            ArrayList toAddList = new ArrayList();
            foreach (DSSendMailSettings.SendListRow dr in dtSendList)
            {
                // Each recipient becomes a two-element array: the decoded address, then the
                // decoded display name.
                toAddList.Add(
                    new string[] {
                        Common.Encryption.Decode(dr.ToAddress),
                        Common.Encryption.Decode(dr.ToAddDisplay),
                    }
                );
            }

            //送信者設定作成
            NotifMail nm;

            //通知イベント取得リスト作成
            notif = new DSNotif();
            notif.Clear();
            try
            {
                // Reading into a fresh, cleared DSNotif means a missing file leaves the Notif
                // table empty, which the check below treats as having no filter setting.
                notif.ReadXml(
                    AppDomain.CurrentDomain.BaseDirectory + "\\Notif.xml"
                  );
            }
            catch (Exception)
            {
                //Notif.xmlが存在しない、読み込めない場合は、フィルター無し（全イベント）として扱う
            }

            //通知イベント絞込み状態(0:全一致、1:含む、nothing:なし)取得
            //  nothingの場合はfalse(=0:全一致 相当として扱い処理をする)
            bool filtDetail = false;
            // Example: an empty Notif table or a null FilterDetail keeps false; a row with
            // FilterDetail true passes true to the collector.
            if (notif.Notif.Count != 0 && !notif.Notif[0].IsFilterDetailNull())
            {
                filtDetail = notif.Notif[0].FilterDetail;
            }

            //通知イベント取得
            DSEventLog dsel = new DSEventLog();

            try
            {
                // The collector was built with the same millisecond span as the timer period and
                // fills dsel. A failure is logged, and processing goes on with whatever rows dsel
                // already holds.
                elc.CollectEventLog(dsel, filtDetail);
            }
            catch (Exception e)
            {
                evtlogNotifEL.WriteEntry("イベント収集中にエラーが発生しました。\r\n\r\n" + e.Message
                                , EventLogEntryType.Error);
            }

            //対象イベントのない場合は、通知メールの送信をスキップ
            if (dsel.EventLog.Rows.Count == 0)
            {
                // When no events matched, no mail is sent and nothing is logged.
                return;
            }

            //通知メール送信
            try
            {
                // Authentication is used only when a user name was configured; the password is
                // passed only together with it.
                if (smtpUserName.Length == 0)
                {
                    nm = new NotifMail(smtpSvrName, smtpPortNo,
                                        fromAddress, fromAddressDisplayName,
                                        toAddList, ssl);
                }
                else
                {
                    nm = new NotifMail(smtpSvrName, smtpPortNo,
                                        fromAddress, fromAddressDisplayName, toAddList,
                                        smtpUserName, smtpPassword, ssl);
                }

                if (subject.Length != 0)
                {
                    // The configured subject replaces NotifMail's own subject only when it is
                    // non-empty.
                    nm.Subject = subject;
                }

                nm.SendMail(dsel);

                // Success is logged with the default entry type and reports the number of events
                // sent.
                this.evtlogNotifEL.WriteEntry(
                    string.Format(
                        "イベントログ通知メールを送信しました。\r\n\r\n対象イベント件数 : {0}",
                        dsel.EventLog.Rows.Count
                    )
                );
            }
            catch (Exception e)
            {
                // Send errors are logged and not rethrown, so the timer carries on with the next
                // tick.
                evtlogNotifEL.WriteEntry("メール通知送信中にエラーが発生しました。\r\n\r\n" + e.Message
                                    , EventLogEntryType.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
