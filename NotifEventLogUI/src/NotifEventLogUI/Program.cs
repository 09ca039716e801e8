/*
 * Runs frmMain as the main form on an STA thread; Application.Run returns once that form closes.
 */
using System;
using System.Windows.Forms;

namespace NotifEventLogUI
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new frmMain());
        }
    }
}
