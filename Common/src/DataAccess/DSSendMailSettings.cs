/*
 * Models the mail sending settings as three typed tables. One holds the SMTP server, sender and
 * subject, one lists recipients as address and display name pairs, and one holds what a test mail
 * should send. Only TestSend has a primary key; SMTPSetting and SendList accept any rows.
 * SMTPSetting offers an IsNull check for every column but its ID, so callers can tell an unset
 * port, login or sender from a stored value before the casting getters would throw.
 */
using System.Data;

namespace DataAccess
{
    /// <summary>
    /// メール送信設定（SendMailSettings.xml）のデータセットです。
    /// </summary>
    public class DSSendMailSettings : DataSet
    {
        /// <summary>
        /// Because the DataSet name is the XML root element, XML written from this set starts with
        /// a DSSendMailSettings element.
        /// </summary>
        public DSSendMailSettings()
            : base("DSSendMailSettings")
        {
            this.Tables.Add(new SMTPSettingDataTable());
            this.Tables.Add(new SendListDataTable());
            this.Tables.Add(new TestSendDataTable());
        }

        /// <summary>メールサーバー設定</summary>
        public SMTPSettingDataTable SMTPSetting
        {
            get { return (SMTPSettingDataTable)this.Tables["SMTPSetting"]; }
        }

        /// <summary>送信先</summary>
        public SendListDataTable SendList
        {
            get { return (SendListDataTable)this.Tables["SendList"]; }
        }

        /// <summary>テスト送信</summary>
        public TestSendDataTable TestSend
        {
            get { return (TestSendDataTable)this.Tables["TestSend"]; }
        }

        #region SMTPSetting
        public class SMTPSettingDataTable : TypedDataTable<SMTPSettingDataTable, SMTPSettingRow>
        {
            /// <summary>
            /// Column types here must match the casts in SMTPSettingRow: SSL is a string and Port
            /// an int, so changing only one side makes the getter throw InvalidCastException.
            /// </summary>
            public SMTPSettingDataTable()
                : base("SMTPSetting", rb => new SMTPSettingRow(rb),
                    "SMTPSettingID", typeof(int), "SMTPServer", typeof(string), "Port", typeof(int),
                    "SMTPAuthUser", typeof(string), "SMTPAuthPass", typeof(string), "FromAddress", typeof(string),
                    "FromAddDisplay", typeof(string), "Subject", typeof(string), "SSL", typeof(string))
            {
            }

            public SMTPSettingRow NewSMTPSettingRow()
            {
                return (SMTPSettingRow)this.NewRow();
            }

            public void AddSMTPSettingRow(SMTPSettingRow row)
            {
                this.Rows.Add(row);
            }
        }

        public class SMTPSettingRow : DataRow
        {
            internal SMTPSettingRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            /// <summary>
            /// SMTPSettingID is the only column without an IsNull check, so every row is expected
            /// to have it set; its getter throws on DBNull.
            /// </summary>
            public int SMTPSettingID
            {
                get { return (int)this["SMTPSettingID"]; }
                set { this["SMTPSettingID"] = value; }
            }

            public string SMTPServer
            {
                get { return (string)this["SMTPServer"]; }
                set { this["SMTPServer"] = value; }
            }

            /// <summary>
            /// An unset port reads back as DBNull; call IsPortNull first, since this unboxing cast
            /// throws InvalidCastException on DBNull.
            /// </summary>
            public int Port
            {
                get { return (int)this["Port"]; }
                set { this["Port"] = value; }
            }

            public string SMTPAuthUser
            {
                get { return (string)this["SMTPAuthUser"]; }
                set { this["SMTPAuthUser"] = value; }
            }

            /// <summary>
            /// The password is stored in this column exactly as given to the setter; this class
            /// does not encode or decode it.
            /// </summary>
            public string SMTPAuthPass
            {
                get { return (string)this["SMTPAuthPass"]; }
                set { this["SMTPAuthPass"] = value; }
            }

            public string FromAddress
            {
                get { return (string)this["FromAddress"]; }
                set { this["FromAddress"] = value; }
            }

            public string FromAddDisplay
            {
                get { return (string)this["FromAddDisplay"]; }
                set { this["FromAddDisplay"] = value; }
            }

            public string Subject
            {
                get { return (string)this["Subject"]; }
                set { this["Subject"] = value; }
            }

            public string SSL
            {
                get { return (string)this["SSL"]; }
                set { this["SSL"] = value; }
            }

            /// <summary>
            /// These checks take the column name as a string; a misspelt name makes DataRow.IsNull
            /// throw ArgumentException rather than return true.
            /// </summary>
            public bool IsSMTPServerNull()
            {
                return this.IsNull("SMTPServer");
            }

            public bool IsPortNull()
            {
                return this.IsNull("Port");
            }

            public bool IsSMTPAuthUserNull()
            {
                return this.IsNull("SMTPAuthUser");
            }

            public bool IsSMTPAuthPassNull()
            {
                return this.IsNull("SMTPAuthPass");
            }

            public bool IsFromAddressNull()
            {
                return this.IsNull("FromAddress");
            }

            public bool IsFromAddDisplayNull()
            {
                return this.IsNull("FromAddDisplay");
            }

            public bool IsSubjectNull()
            {
                return this.IsNull("Subject");
            }

            public bool IsSSLNull()
            {
                return this.IsNull("SSL");
            }
        }
        #endregion

        #region SendList
        public class SendListDataTable : TypedDataTable<SendListDataTable, SendListRow>
        {
            /// <summary>
            /// SendList has no ID or key. Each row is one recipient, so two rows give two
            /// recipients, and the same address can be listed twice.
            /// </summary>
            public SendListDataTable()
                : base("SendList", rb => new SendListRow(rb),
                    "ToAddress", typeof(string), "ToAddDisplay", typeof(string))
            {
            }

            public SendListRow NewSendListRow()
            {
                return (SendListRow)this.NewRow();
            }

            public void AddSendListRow(SendListRow row)
            {
                this.Rows.Add(row);
            }
        }

        public class SendListRow : DataRow
        {
            internal SendListRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            /// <summary>
            /// Both columns cast directly and have no IsNull check, so reading a row that lacks a
            /// display name throws InvalidCastException; store an empty string instead.
            /// </summary>
            public string ToAddress
            {
                get { return (string)this["ToAddress"]; }
                set { this["ToAddress"] = value; }
            }

            public string ToAddDisplay
            {
                get { return (string)this["ToAddDisplay"]; }
                set { this["ToAddDisplay"] = value; }
            }
        }
        #endregion

        #region TestSend
        public class TestSendDataTable : TypedDataTable<TestSendDataTable, TestSendRow>
        {
            public TestSendDataTable()
                : base("TestSend", rb => new TestSendRow(rb),
                    "TestSendID", typeof(int), "SendOption", typeof(int), "TestAddress", typeof(string),
                    "TestAddDisplay", typeof(string), "TestMessage", typeof(string))
            {
                // Setting the key also makes TestSendID unique and non-nullable. AddTestSendRow
                // then throws ConstraintException on a repeated ID and NoNullAllowedException when
                // the ID was never set. The key also lets Rows.Find look a row up by ID.
                this.PrimaryKey = new DataColumn[] { this.Columns["TestSendID"] };
            }

            public TestSendRow NewTestSendRow()
            {
                return (TestSendRow)this.NewRow();
            }

            public void AddTestSendRow(TestSendRow row)
            {
                this.Rows.Add(row);
            }
        }

        public class TestSendRow : DataRow
        {
            internal TestSendRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public int TestSendID
            {
                get { return (int)this["TestSendID"]; }
                set { this["TestSendID"] = value; }
            }

            /// <summary>
            /// SendOption, address, display name and message may each be DBNull; check that
            /// column's IsNull method before reading, as the getters cast directly.
            /// </summary>
            public int SendOption
            {
                get { return (int)this["SendOption"]; }
                set { this["SendOption"] = value; }
            }

            public string TestAddress
            {
                get { return (string)this["TestAddress"]; }
                set { this["TestAddress"] = value; }
            }

            public string TestAddDisplay
            {
                get { return (string)this["TestAddDisplay"]; }
                set { this["TestAddDisplay"] = value; }
            }

            public string TestMessage
            {
                get { return (string)this["TestMessage"]; }
                set { this["TestMessage"] = value; }
            }

            public bool IsSendOptionNull()
            {
                return this.IsNull("SendOption");
            }

            public bool IsTestAddressNull()
            {
                return this.IsNull("TestAddress");
            }

            public bool IsTestAddDisplayNull()
            {
                return this.IsNull("TestAddDisplay");
            }

            public bool IsTestMessageNull()
            {
                return this.IsNull("TestMessage");
            }
        }
        #endregion
    }
}
