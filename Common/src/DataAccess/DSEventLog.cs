/*
 * Holds collected event log entries in one typed table. The table's ten columns are declared as
 * name and type pairs through TypedDataTable, and the row class reads and writes each column by
 * name with a cast. Rows are made with NewEventLogRow, filled, then attached with AddEventLogRow.
 * The tests read rows back by casting the table's enumeration to EventLogRow.
 */
using System;
using System.Data;

namespace DataAccess
{
    /// <summary>
    /// 収集したイベントログのデータセットです。
    /// </summary>
    public class DSEventLog : DataSet
    {
        /// <summary>
        /// The DataSet name becomes the root element name when the set is written as XML.
        /// </summary>
        public DSEventLog()
            : base("DSEventLog")
        {
            this.Tables.Add(new EventLogDataTable());
        }

        /// <summary>イベントログ</summary>
        public EventLogDataTable EventLog
        {
            // Looks the table up by the name passed to its constructor; if the two names drifted
            // apart, Tables would give null here.
            get { return (EventLogDataTable)this.Tables["EventLog"]; }
        }

        #region EventLog
        public class EventLogDataTable : TypedDataTable<EventLogDataTable, EventLogRow>
        {
            public EventLogDataTable()
                : base("EventLog", rb => new EventLogRow(rb),
                    "EventLogID", typeof(int), "TimeWritten", typeof(DateTime), "EventType", typeof(int),
                    "MachineName", typeof(string), "UserName", typeof(string), "Source", typeof(string),
                    "Category", typeof(string), "CategoryNumber", typeof(short), "InstanceID", typeof(long),
                    "Message", typeof(string))
            {
            }

            public EventLogRow NewEventLogRow()
            {
                // NewRow goes through NewRowFromBuilder in the base class, which builds an
                // EventLogRow, so the cast holds; the row stays detached until AddEventLogRow.
                return (EventLogRow)this.NewRow();
            }

            public void AddEventLogRow(EventLogRow row)
            {
                this.Rows.Add(row);
            }
        }

        public class EventLogRow : DataRow
        {
            internal EventLogRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            /// <summary>
            /// Every getter casts the stored object directly and this class has no IsNull helpers,
            /// so reading a column that still holds DBNull throws InvalidCastException; fill all
            /// ten columns before reading.
            /// </summary>
            public int EventLogID
            {
                get { return (int)this["EventLogID"]; }
                set { this["EventLogID"] = value; }
            }

            public DateTime TimeWritten
            {
                get { return (DateTime)this["TimeWritten"]; }
                set { this["TimeWritten"] = value; }
            }

            public int EventType
            {
                get { return (int)this["EventType"]; }
                set { this["EventType"] = value; }
            }

            public string MachineName
            {
                get { return (string)this["MachineName"]; }
                set { this["MachineName"] = value; }
            }

            public string UserName
            {
                get { return (string)this["UserName"]; }
                set { this["UserName"] = value; }
            }

            public string Source
            {
                get { return (string)this["Source"]; }
                set { this["Source"] = value; }
            }

            public string Category
            {
                get { return (string)this["Category"]; }
                set { this["Category"] = value; }
            }

            public short CategoryNumber
            {
                get { return (short)this["CategoryNumber"]; }
                set { this["CategoryNumber"] = value; }
            }

            public long InstanceID
            {
                get { return (long)this["InstanceID"]; }
                set { this["InstanceID"] = value; }
            }

            public string Message
            {
                get { return (string)this["Message"]; }
                set { this["Message"] = value; }
            }
        }
        #endregion
    }
}
