/*
 * Runs test UI code on one STA background thread that drains a queue of actions, so every form the
 * tests open lives on that thread. Run posts an action, blocks until it finishes and rethrows any
 * exception on the caller. The other helpers touch controls, which WinForms expects on their
 * creating thread, so they belong inside a Run action. They reach a form's non-public fields and
 * handlers by reflection, pump messages with Application.DoEvents, and poll with a timer for the
 * next form to open.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using NotifEventLogUI;

namespace NotifEventLog.Tests
{
    /// <summary>
    /// 画面を Xvfb 上に開き、コントロールを操作します。
    /// </summary>
    internal static class Ui
    {
        // 画面はすべて同じ STA スレッドで動かす（Mono の WinForms は最初の UI スレッドに非同期の完了を戻すため）
        private static readonly BlockingCollection<Action> Work = StartUiThread();

        private static BlockingCollection<Action> StartUiThread()
        {
            BlockingCollection<Action> work = new BlockingCollection<Action>();
            Thread thread = new Thread(() =>
            {
                // The queue is never completed here, so this loop blocks while it is empty and
                // serves the whole test run; IsBackground lets the process exit anyway.
                foreach (Action action in work.GetConsumingEnumerable())
                {
                    // An exception escaping an action would end this loop and the thread; Run
                    // catches them so later work still runs.
                    action();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return work;
        }

        /// <summary>UI スレッドで画面の操作を行います。</summary>
        public static void Run(Action action)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                Work.Add(() =>
                {
                    try
                    {
                        action();
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    done.Set();
                });
                // Calling Run from inside another Run action would hang, since the single UI
                // thread would wait for work queued behind itself.
                done.Wait();
            }
            if (error != null)
            {
                // Capture keeps the original stack trace, which a plain throw of error would
                // replace.
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        public static frmMain OpenMain()
        {
            frmMain form = new frmMain();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(Form form, string name)
        {
            // Only finds non-public instance fields declared on the form's own class; an unknown
            // name makes GetField return null and this line throws NullReferenceException.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>タブを選び、ボタンを押します。</summary>
        public static void Click(Form form, string button, string tab = null)
        {
            if (tab != null)
            {
                SelectTab(form, tab);
            }
            Get<Button>(form, button).PerformClick();
            Application.DoEvents();
        }

        public static void SelectTab(Form form, string tab)
        {
            Get<TabControl>(form, "tabNotifEventLog").SelectedTab = Get<TabPage>(form, tab);
        }

        /// <summary>一覧の行をクリックします。</summary>
        public static void ClickRow(Form form, string grid, int row)
        {
            DataGridView dgv = Get<DataGridView>(form, grid);
            // The row index must exist, and the handler is found by the name grid + "_CellClick",
            // so the form needs a method named after the grid field.
            dgv.CurrentCell = dgv.Rows[row].Cells[0];
            form.GetType().GetMethod(grid + "_CellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { dgv, new DataGridViewCellEventArgs(0, row) });
        }

        public static string[] Items(Form form, string comboBox)
        {
            return Get<ComboBox>(form, comboBox).Items.Cast<object>().Select(i => i.ToString()).ToArray();
        }

        /// <summary>次に開く画面（ダイアログ、メッセージボックス）が開いたら act を行います。</summary>
        public static void OnNextForm(Action<Form> act)
        {
            // Forms already open are excluded; every 100 ms the timer picks the first visible
            // newcomer, which only happens while a message loop runs, such as the modal loop of a
            // dialog shown after this call.
            List<Form> known = Application.OpenForms.Cast<Form>().ToList();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                Form opened = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !known.Contains(f) && f.Visible);
                if (opened != null)
                {
                    timer.Stop();
                    act(opened);
                }
            };
            timer.Start();
        }

        /// <summary>次に開くメッセージボックスを閉じ、その見出しを返す関数を返します。</summary>
        public static Func<string> CloseNextMessageBox()
        {
            string caption = null;
            OnNextForm(box =>
            {
                caption = box.Text;
                box.Close();
            });
            // The value stays null until the timer has closed the box, so read it after the action
            // that showed the box returns.
            return () => caption;
        }
    }
}
