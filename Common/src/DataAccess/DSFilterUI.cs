/*
 * Holds the filter conditions as display strings in one table. Every column is typed string,
 * including the connector, item and operator that DSNotif's Filter table keeps as integers. Rows
 * are created with NewFilterUIRow and attached with AddFilterUIRow.
 */
using System.Data;

namespace DataAccess
{
    /// <summary>
    /// 設定画面のフィルター条件一覧（表示用の文字列）のデータセットです。
    /// </summary>
    public class DSFilterUI : DataSet
    {
        public DSFilterUI()
            : base("DSFilterUI")
        {
            this.Tables.Add(new FilterUIDataTable());
        }

        /// <summary>フィルター条件一覧</summary>
        public FilterUIDataTable FilterUI
        {
            // Returns null if no table named FilterUI exists, since Tables gives null for an
            // unknown name.
            get { return (FilterUIDataTable)this.Tables["FilterUI"]; }
        }

        #region FilterUI
        public class FilterUIDataTable : TypedDataTable<FilterUIDataTable, FilterUIRow>
        {
            public FilterUIDataTable()
                : base("FilterUI", rb => new FilterUIRow(rb),
                    "ANDOR", typeof(string), "Item", typeof(string), "Filter", typeof(string), "Value", typeof(string))
            {
            }

            public FilterUIRow NewFilterUIRow()
            {
                return (FilterUIRow)this.NewRow();
            }

            public void AddFilterUIRow(FilterUIRow row)
            {
                this.Rows.Add(row);
            }
        }

        public class FilterUIRow : DataRow
        {
            internal FilterUIRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            /// <summary>
            /// The getters cast directly, so any column left as DBNull throws InvalidCastException
            /// on read; unlike DSNotif.FilterRow, this row has no IsANDORNull helper.
            /// </summary>
            public string ANDOR
            {
                get { return (string)this["ANDOR"]; }
                set { this["ANDOR"] = value; }
            }

            public string Item
            {
                get { return (string)this["Item"]; }
                set { this["Item"] = value; }
            }

            public string Filter
            {
                get { return (string)this["Filter"]; }
                set { this["Filter"] = value; }
            }

            public string Value
            {
                get { return (string)this["Value"]; }
                set { this["Value"] = value; }
            }
        }
        #endregion
    }
}
