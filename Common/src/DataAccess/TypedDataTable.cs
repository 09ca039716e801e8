/*
 * Supplies the shared base for the typed tables. The constructor adds columns from name and type
 * pairs and keeps a factory lambda. The DataTable overrides route row creation, Copy/Clone and
 * Select through the concrete table and row types.
 */
using System;
using System.Collections;
using System.Data;

namespace DataAccess
{
    /// <summary>
    /// 型付きデータテーブルの共通部分です。
    /// </summary>
    /// <typeparam name="TTable">データテーブルの型</typeparam>
    /// <typeparam name="TRow">データ行の型</typeparam>
    public abstract class TypedDataTable<TTable, TRow> : DataTable, IEnumerable
        where TTable : DataTable, new()
        where TRow : DataRow
    {
        // 行の作成処理
        private Func<DataRowBuilder, TRow> newRow;

        /// <summary>
        /// テーブル名、行の作成処理、列（列名と型の組）を定義します。
        /// </summary>
        protected TypedDataTable(string tableName, Func<DataRowBuilder, TRow> newRowFunc, params object[] columns)
            : base(tableName)
        {
            this.newRow = newRowFunc;
            // Columns come as alternating name and type, e.g. "Port", typeof(int). An odd count
            // throws IndexOutOfRangeException after the last name, and a wrong element type throws
            // InvalidCastException.
            for (int i = 0; i < columns.Length; i += 2)
            {
                this.Columns.Add((string)columns[i], (Type)columns[i + 1]);
            }
        }

        /// <summary>行数を取得します。</summary>
        public int Count
        {
            get { return this.Rows.Count; }
        }

        /// <summary>指定位置の行を取得します。</summary>
        public TRow this[int index]
        {
            get { return (TRow)this.Rows[index]; }
        }

        /// <summary>行の列挙子を返します。</summary>
        public IEnumerator GetEnumerator()
        {
            // The enumerator is non-generic and yields rows as object, so callers cast them, as
            // the tests do with Cast<EventLogRow>.
            return this.Rows.GetEnumerator();
        }

        /// <summary>Copy、Clone で同じ型のテーブルを作成します。</summary>
        protected override DataTable CreateInstance()
        {
            return new TTable();
        }

        /// <summary>Select が返す配列を型付きの行にします。</summary>
        protected override Type GetRowType()
        {
            return typeof(TRow);
        }

        /// <summary>型付きの行を作成します。</summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return this.newRow(builder);
        }
    }
}
