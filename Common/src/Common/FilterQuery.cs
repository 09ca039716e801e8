/*
 * Maps the numeric codes kept in the Filter table of Notif.xml to DataTable.Select expression
 * parts and Japanese labels. AndOr codes become the joining keyword, and EventItem codes become
 * the DSEventLog column names that FilterEventLog puts into its expression. Operator codes 0–7
 * become comparison operators. Each code kind also has a pair of functions that convert between
 * the code and its display label and back. EventItem values must match the columns of the EventLog
 * table, since GetItem's result is used as a column name in Select.
 */
namespace Common
{
    /// <summary>
    /// フィルタ条件の変換を行います。
    /// </summary>
    public static class FilterQuery
    {

        /// <summary>And/Or条件</summary>
        public enum AndOr
        {
            /// <summary>And条件</summary>
            AND = 0,
            /// <summary>Or条件</summary>
            OR = 1,
        };

        /// <summary>イベント項目</summary>
        public enum EventItem
        {
            /// <summary>イベントログID</summary>
            EventLogID = 0,
            /// <summary>日時</summary>
            TimeWritten = 1,
            /// <summary>種類</summary>
            EventType = 2,
            /// <summary>コンピュータ</summary>
            MachineName = 3,
            /// <summary>ユーザー</summary>
            UserName = 4,
            /// <summary>ソース</summary>
            Source = 5,
            /// <summary>カテゴリー</summary>
            Category = 6,
            /// <summary>カテゴリー番号</summary>
            CategoryNumber = 7,
            /// <summary>イベントID</summary>
            InstanceID = 8,
            /// <summary>メッセージ</summary>
            Message = 9,
        };

        /// <summary>And/Or条件を返却</summary>
        public static string GetAndOr(AndOr valAndOr)
        {
            // Joining keyword placed before a filter row; any value other than OR, including an
            // undefined cast number, falls back to AND.
            string strReturn = string.Empty;
            switch (valAndOr)
            {
                case AndOr.AND:
                    strReturn = "AND";
                    break;
                case AndOr.OR:
                    strReturn = "OR";
                    break;
                default:
                    strReturn = "AND";
                    break;
            }
            return strReturn;
        }

        /// <summary>And/Or条件に置き換え</summary>
        public static int GetAndOrValue(string andorStr)
        {
            // Unlike the other reverse lookups, unknown text does not give -1 but AND (0), so a
            // bad value still produces a usable joiner.
            switch (andorStr)
            {
                case "AND":
                    return (int)AndOr.AND;
                case "OR":
                    return (int)AndOr.OR;
                default:
                    return (int)AndOr.AND;
            }
        }

        /// <summary>イベント項目の表示名を取得。</summary>
        public static string GetItemJapanese(EventItem valItem)
        {
            // Display label for an item code; an undefined code gives an empty string.
            string strReturn = string.Empty;
            switch (valItem)
            {
                case EventItem.EventLogID:
                    strReturn = "イベントログID";
                    break;
                case EventItem.TimeWritten:
                    strReturn = "日時";
                    break;
                case EventItem.EventType:
                    strReturn = "種類";
                    break;
                case EventItem.MachineName:
                    strReturn = "コンピュータ";
                    break;
                case EventItem.UserName:
                    strReturn = "ユーザー";
                    break;
                case EventItem.Source:
                    strReturn = "ソース";
                    break;
                case EventItem.Category:
                    strReturn = "カテゴリー";
                    break;
                case EventItem.CategoryNumber:
                    strReturn = "カテゴリー番号";
                    break;
                case EventItem.InstanceID:
                    strReturn = "イベントID";
                    break;
                case EventItem.Message:
                    strReturn = "メッセージ";
                    break;
                default:
                    strReturn = string.Empty;
                    break;

            }
            return strReturn;
        }

        /// <summary>イベント項目の表示名から変換。</summary>
        public static int GetItemValueFromJapanese(string jpStr)
        {
            // Reverse of GetItemJapanese; for example "ソース" gives 5, and unknown text gives -1.
            switch (jpStr)
            {
                case "イベントログID":
                    return (int)EventItem.EventLogID;
                case "日時":
                    return (int)EventItem.TimeWritten;
                case "種類":
                    return (int)EventItem.EventType;
                case "コンピュータ":
                    return (int)EventItem.MachineName;
                case "ユーザー":
                    return (int)EventItem.UserName;
                case "ソース":
                    return (int)EventItem.Source;
                case "カテゴリー":
                    return (int)EventItem.Category;
                case "カテゴリー番号":
                    return (int)EventItem.CategoryNumber;
                case "イベントID":
                    return (int)EventItem.InstanceID;
                case "メッセージ":
                    return (int)EventItem.Message;
                default:
                    return -1;
            }
        }

        /// <summary>イベント項目論理名を取得。</summary>
        public static string GetItem(EventItem valItem)
        {
            // Column name of the EventLog table used in the Select expression; an undefined item
            // code gives an empty string, which would leave the expression without a column.
            string strReturn = string.Empty;
            switch (valItem)
            {
                case EventItem.EventLogID:
                    strReturn = "EventLogID";
                    break;
                case EventItem.TimeWritten:
                    strReturn = "TimeWritten";
                    break;
                case EventItem.EventType:
                    strReturn = "EventType";
                    break;
                case EventItem.MachineName:
                    strReturn = "MachineName";
                    break;
                case EventItem.UserName:
                    strReturn = "UserName";
                    break;
                case EventItem.Source:
                    strReturn = "Source";
                    break;
                case EventItem.Category:
                    strReturn = "Category";
                    break;
                case EventItem.CategoryNumber:
                    strReturn = "CategoryNumber";
                    break;
                case EventItem.InstanceID:
                    strReturn = "InstanceID";
                    break;
                case EventItem.Message:
                    strReturn = "Message";
                    break;
                default:
                    strReturn = string.Empty;
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 0:一致
        /// 1:以外
        /// 2:含む
        /// 3:より小さい
        /// 4:より大きい
        /// 5:以下
        /// 6:以上
        /// 7:含まない
        /// </summary>
        public static string GetFilter(int valFilter)
        {
            // Operator text for a stored filter code; for example 2 gives "LIKE", which
            // FilterEventLog also recognises in order to wrap the value in %.
            string strReturn = string.Empty;
            switch (valFilter)
            {
                case 0:
                    strReturn = "=";
                    break;
                case 1:
                    strReturn = "<>";
                    break;
                case 2:
                    strReturn = "LIKE";
                    break;
                case 3:
                    strReturn = "<";
                    break;
                case 4:
                    strReturn = ">";
                    break;
                case 5:
                    strReturn = "<=";
                    break;
                case 6:
                    strReturn = ">=";
                    break;
                case 7:
                    strReturn = "NOT LIKE";
                    break;
                // Codes outside 0–7 give an empty operator, so the built expression would be just
                // the column followed by a quoted value.
                default:
                    strReturn = string.Empty;
                    break;
            }
            return strReturn;
        }

        /// <summary>Filter条件の表示名を取得。</summary>
        public static string GetFilterJapanese(int valFilter)
        {
            // Display label for each operator code, in the same 0–7 order as GetFilter.
            string strReturn = string.Empty;
            switch (valFilter)
            {

                case 0:
                    strReturn = "一致";
                    break;
                case 1:
                    strReturn = "以外";
                    break;
                case 2:
                    strReturn = "含む";
                    break;
                case 3:
                    strReturn = "より小さい";
                    break;
                case 4:
                    strReturn = "より大きい";
                    break;
                case 5:
                    strReturn = "以下";
                    break;
                case 6:
                    strReturn = "以上";
                    break;
                case 7:
                    strReturn = "含まない";
                    break;
                default:
                    strReturn = string.Empty;
                    break;
            }
            return strReturn;
        }

        /// <summary>Filter条件の表示名から値を取得。</summary>
        public static int GetFilterValueFromJapanese(string jpStr)
        {
            // Reverse of GetFilterJapanese; for example "含まない" gives 7, and unknown text gives -1.
            switch (jpStr)
            {
                case "一致":
                    return 0;
                case "以外":
                    return 1;
                case "含む":
                    return 2;
                case "より小さい":
                    return 3;
                case "より大きい":
                    return 4;
                case "以下":
                    return 5;
                case "以上":
                    return 6;
                case "含まない":
                    return 7;
                default:
                    return -1;
            }
        }
    }
}
