/*
 * Models the notification settings as four typed tables: notifications, filter conditions, a
 * Notif_Filter table pairing NotifID with FilterID, and the per-column flags that choose what goes
 * into a mail. No DataRelation, key or constraint is declared, so the pairing table links the
 * other two only when callers match the IDs themselves. Filter stores connector, item and operator
 * as integers, while DSFilterUI holds the same conditions as display strings. The tests save this
 * set with WriteXml to Notif.xml and expect the collector to select entries by the filters of an
 * enabled notification.
 */
using System.Data;

namespace DataAccess
{
    /// <summary>
    /// 通知設定（Notif.xml）のデータセットです。
    /// </summary>
    public class DSNotif : DataSet
    {
        /// <summary>
        /// The DataSet name is the XML root element, so a file written from this set starts with a
        /// DSNotif element, and each row appears inside it under its table's name.
        /// </summary>
        public DSNotif()
            : base("DSNotif")
        {
            this.Tables.Add(new NotifDataTable());
            this.Tables.Add(new FilterDataTable());
            this.Tables.Add(new Notif_FilterDataTable());
            this.Tables.Add(new SendItemDataTable());
        }

        /// <summary>監視ログ通知情報</summary>
        public NotifDataTable Notif
        {
            get { return (NotifDataTable)this.Tables["Notif"]; }
        }

        /// <summary>フィルター</summary>
        public FilterDataTable Filter
        {
            get { return (FilterDataTable)this.Tables["Filter"]; }
        }

        /// <summary>監視ログ通知とフィルターの関連情報</summary>
        public Notif_FilterDataTable Notif_Filter
        {
            // Each row pairs one notification with one filter. One NotifID may appear with several
            // FilterIDs, and nothing here stops duplicate pairs.
            get { return (Notif_FilterDataTable)this.Tables["Notif_Filter"]; }
        }

        /// <summary>通知する監視ログの選択項目</summary>
        public SendItemDataTable SendItem
        {
            get { return (SendItemDataTable)this.Tables["SendItem"]; }
        }

        #region Notif
        public class NotifDataTable : TypedDataTable<NotifDataTable, NotifRow>
        {
            public NotifDataTable()
                : base("Notif", rb => new NotifRow(rb),
                    "NotifID", typeof(int), "Name", typeof(string), "Enabled", typeof(bool), "FilterDetail", typeof(bool))
            {
            }

            public NotifRow NewNotifRow()
            {
                return (NotifRow)this.NewRow();
            }

            public void AddNotifRow(NotifRow row)
            {
                this.Rows.Add(row);
            }
        }

        public class NotifRow : DataRow
        {
            internal NotifRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            /// <summary>
            /// NotifID has no unique constraint, so two rows with the same ID are accepted; the
            /// test that adds a disabled notification gives it a separate ID.
            /// </summary>
            public int NotifID
            {
                get { return (int)this["NotifID"]; }
                set { this["NotifID"] = value; }
            }

            public string Name
            {
                get { return (string)this["Name"]; }
                set { this["Name"] = value; }
            }

            /// <summary>
            /// The tests expect a notification with Enabled false to be skipped: when it is the
            /// only one, every entry is collected, and one added after an enabled notification
            /// leaves the selection unchanged.
            /// </summary>
            public bool Enabled
            {
                get { return (bool)this["Enabled"]; }
                set { this["Enabled"] = value; }
            }

            /// <summary>
            /// The cast is direct, so read this only after IsFilterDetailNull returns false; a row
            /// read from XML without this element holds DBNull here.
            /// </summary>
            public bool FilterDetail
            {
                get { return (bool)this["FilterDetail"]; }
                set { this["FilterDetail"] = value; }
            }

            public bool IsFilterDetailNull()
            {
                return this.IsNull("FilterDetail");
            }
        }
        #endregion

        #region Filter
        /// <summary>
        /// Unlike the string columns of DSFilterUI, ANDOR, Item and Filter hold integers here.
        /// DetailQuery holds a whole filter expression, as the detail test shows with a LIKE and an
        /// EventType comparison.
        /// </summary>
        public class FilterDataTable : TypedDataTable<FilterDataTable, FilterRow>
        {
            public FilterDataTable()
                : base("Filter", rb => new FilterRow(rb),
                    "FilterID", typeof(int), "ANDOR", typeof(int), "Item", typeof(int), "Filter", typeof(int),
                    "Value", typeof(string), "DetailQuery", typeof(string))
            {
            }

            public FilterRow NewFilterRow()
            {
                return (FilterRow)this.NewRow();
            }

            public void AddFilterRow(FilterRow row)
            {
                this.Rows.Add(row);
            }
        }

        public class FilterRow : DataRow
        {
            internal FilterRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public int FilterID
            {
                get { return (int)this["FilterID"]; }
                set { this["FilterID"] = value; }
            }

            /// <summary>
            /// ANDOR and DetailQuery are the only filter columns with an IsNull check; reading
            /// either while it holds DBNull throws InvalidCastException, so check first.
            /// </summary>
            public int ANDOR
            {
                get { return (int)this["ANDOR"]; }
                set { this["ANDOR"] = value; }
            }

            public int Item
            {
                get { return (int)this["Item"]; }
                set { this["Item"] = value; }
            }

            public int Filter
            {
                get { return (int)this["Filter"]; }
                set { this["Filter"] = value; }
            }

            public string Value
            {
                get { return (string)this["Value"]; }
                set { this["Value"] = value; }
            }

            /// <summary>
            /// The tests expect such an expression to select entries directly, and an unparsable
            /// one, such as a LIKE with no operand, to make collection throw.
            /// </summary>
            public string DetailQuery
            {
                get { return (string)this["DetailQuery"]; }
                set { this["DetailQuery"] = value; }
            }

            public bool IsANDORNull()
            {
                return this.IsNull("ANDOR");
            }

            public bool IsDetailQueryNull()
            {
                return this.IsNull("DetailQuery");
            }
        }
        #endregion

        #region Notif_Filter
        public class Notif_FilterDataTable : TypedDataTable<Notif_FilterDataTable, Notif_FilterRow>
        {
            /// <summary>
            /// Only the two ID columns exist; deleting a notification or filter row leaves its
            /// pairs here untouched, since no relation cascades.
            /// </summary>
            public Notif_FilterDataTable()
                : base("Notif_Filter", rb => new Notif_FilterRow(rb),
                    "NotifID", typeof(int), "FilterID", typeof(int))
            {
            }

            public Notif_FilterRow NewNotif_FilterRow()
            {
                return (Notif_FilterRow)this.NewRow();
            }

            public void AddNotif_FilterRow(Notif_FilterRow row)
            {
                this.Rows.Add(row);
            }
        }

        public class Notif_FilterRow : DataRow
        {
            internal Notif_FilterRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public int NotifID
            {
                get { return (int)this["NotifID"]; }
                set { this["NotifID"] = value; }
            }

            public int FilterID
            {
                get { return (int)this["FilterID"]; }
                set { this["FilterID"] = value; }
            }
        }
        #endregion

        #region SendItem
        public class SendItemDataTable : TypedDataTable<SendItemDataTable, SendItemRow>
        {
            /// <summary>
            /// There is one flag per event column except CategoryNumber; the mail test shows the
            /// Category flag bringing both the number and the name into the body.
            /// </summary>
            public SendItemDataTable()
                : base("SendItem", rb => new SendItemRow(rb),
                    "SendItemID", typeof(int), "TimeWritten", typeof(bool), "EventType", typeof(bool),
                    "MachineName", typeof(bool), "UserName", typeof(bool), "Source", typeof(bool),
                    "Category", typeof(bool), "InstanceID", typeof(bool), "Message", typeof(bool))
            {
            }

            public SendItemRow NewSendItemRow()
            {
                return (SendItemRow)this.NewRow();
            }

            public void AddSendItemRow(SendItemRow row)
            {
                this.Rows.Add(row);
            }
        }

        public class SendItemRow : DataRow
        {
            internal SendItemRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            /// <summary>
            /// The mail test never assigns SendItemID, so it can stay DBNull; reading it then
            /// throws, and no IsSendItemIDNull helper exists.
            /// </summary>
            public int SendItemID
            {
                get { return (int)this["SendItemID"]; }
                set { this["SendItemID"] = value; }
            }

            /// <summary>
            /// All flag getters cast directly and have no IsNull helpers, so every flag must be set
            /// before the row is read; the mail test sets all eight.
            /// </summary>
            public bool TimeWritten
            {
                get { return (bool)this["TimeWritten"]; }
                set { this["TimeWritten"] = value; }
            }

            public bool EventType
            {
                get { return (bool)this["EventType"]; }
                set { this["EventType"] = value; }
            }

            public bool MachineName
            {
                get { return (bool)this["MachineName"]; }
                set { this["MachineName"] = value; }
            }

            public bool UserName
            {
                get { return (bool)this["UserName"]; }
                set { this["UserName"] = value; }
            }

            public bool Source
            {
                get { return (bool)this["Source"]; }
                set { this["Source"] = value; }
            }

            public bool Category
            {
                get { return (bool)this["Category"]; }
                set { this["Category"] = value; }
            }

            public bool InstanceID
            {
                get { return (bool)this["InstanceID"]; }
                set { this["InstanceID"] = value; }
            }

            public bool Message
            {
                get { return (bool)this["Message"]; }
                set { this["Message"] = value; }
            }
        }
        #endregion
    }
}
