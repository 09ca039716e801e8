/*
 * Converts event log entry types between three forms: the EventLogEntryType name, the LogType
 * position stored in the EventType column, and the Japanese label used in the mail body.
 * GetEventTypeValue is used when rows are collected. GetValueEventType reverses it for display,
 * and GetValueFromJapanese maps a label back to the stored number, with -1 for anything it does
 * not recognise.
 */
using System;

namespace Common
{
    /// <summary>
    /// イベントログの種類の変換を行います。
    /// </summary>
    public static class EventType
    {
        /// <summary>イベントログタイプ</summary>
        public enum LogType
        {
            /// <summary>情報</summary>
            Information,
            /// <summary>警告</summary>
            Warning,
            /// <summary>エラー</summary>
            Error,
            /// <summary>成功の監査</summary>
            SuccessAudit,
            /// <summary>失敗の監査</summary>
            FailureAudit
        };

        /// <summary>イベントログ文字列を、イベントログ数値に変換</summary>
        public static int GetEventTypeValue(string type)
        {
            // Enum.Parse matches the name exactly, so "Error" gives 2. An unknown name throws
            // ArgumentException, which the collector's catch blocks would also intercept.
            return Convert.ToInt32((LogType)Enum.Parse(typeof(LogType), type));
        }

        /// <summary>イベントログ列挙子を、イベントログ文言に変換</summary>
        public static string GetValueEventType(EventType.LogType eventValue)
        {
            string strReturn = string.Empty;
            // Label for a stored EventType number; casting any number outside 0–4 reaches default
            // and gives an empty string.
            switch (eventValue)
            {
                case LogType.Information:
                    strReturn = "情報";
                    break;
                case LogType.Warning:
                    strReturn = "警告";
                    break;
                case LogType.Error:
                    strReturn = "エラー";
                    break;
                case LogType.SuccessAudit:
                    strReturn = "成功の監査";
                    break;
                case LogType.FailureAudit:
                    strReturn = "失敗の監査";
                    break;
                default:
                    strReturn = string.Empty;
                    break;
            }
            return strReturn;
        }

        /// <summary>日本語文言を、列挙子に変換</summary>
        public static int GetValueFromJapanese(string jpStr)
        {
            // Reverse of GetValueEventType; for example "警告" gives 1.
            switch (jpStr)
            {
                case "情報":
                    return (int)LogType.Information;
                case "警告":
                    return (int)LogType.Warning;
                case "エラー":
                    return (int)LogType.Error;
                case "成功の監査":
                    return (int)LogType.SuccessAudit;
                case "失敗の監査":
                    return (int)LogType.FailureAudit;
                // Any text other than the five labels, including an empty string, gives -1.
                default:
                    return -1;
            }
        }
    }
}
