/*
 * Shows a modeless progress window while a long task runs on the UI thread. Each constructor shows
 * the window at once and starts a stopwatch. PerformStep moves the bar, rewrites the text with an
 * estimated remaining time, and calls DispatcherHelper.DoEvents so the window repaints and the
 * Cancel button can be clicked mid-loop. Cancel only sets bAbort and changes the text; the caller
 * must poll bAbort between steps and stop on its own.
 */
using System;
using System.Diagnostics;
using System.Security.Permissions;
using System.Windows;
using System.Windows.Threading;
using System.Security;

namespace RENLATIA.Rebar.UI.View
{
    /// <summary>
    /// 进度条窗口
    /// </summary>
    public partial class ProgressBarMetroWindow
    {
        #region 声明
        //是否取消操作
        public bool bAbort;

        //当前进度值
        public double CurrentIndex;

        //进度条帮助类
        private DispatcherHelper dishelper;

        /// <summary>
        /// Holds the composed text so the dispatcher delegate in SetTextInfo can read it.
        /// </summary>
        private string strInfo;

        /// <summary>
        /// Measures time since construction; the remaining-time estimate is based on it.
        /// </summary>
        private Stopwatch stw;

        #endregion

        #region 初始化

        /// <summary>
        /// A text-based progress window: the maximum is fixed at 100, and the bar starts at 1
        /// rather than 0.
        /// </summary>
        public ProgressBarMetroWindow(string title, string text)
        {
            InitializeComponent();
            Title = title;
            taskTxt.Text = text;
            progressBar.Maximum = 100;
            progressBar.Value = 1;
            dishelper = new DispatcherHelper();
            stw = new Stopwatch();
            stw.Start();
            Show();
        }


        /// <summary>
        /// A count-based progress window: the maximum is the caller's item count, and the bar
        /// starts at 0. taskTxt keeps its XAML text.
        /// </summary>
        public ProgressBarMetroWindow(string title, int maxnum)
        {
            InitializeComponent();
            Title = title;
            progressBar.Maximum = maxnum;
            progressBar.Value = 0;
            dishelper = new DispatcherHelper();
            stw = new Stopwatch();
            stw.Start();
            Show();
        }
        #endregion

        #region 取消操作
        /// <summary>
        /// 取消按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            // The text change also matters: PerformStep looks for "取消" in it to keep bAbort set.
            bAbort = true;
            taskTxt.Text = "正在取消...";
        } 
        #endregion

        #region 执行toolbar左边步骤方法
        /// <summary>
        /// 执行toolbar左边步骤方法
        /// </summary>
        /// <param name="currentindex"></param>
        public void PerformStep(int currentindex)
        {
            // Any text that contains "取消" stops further progress updates, including text the
            // caller sets itself.
            if (taskTxt.Text.Contains("取消"))
            {
                bAbort = true;
                return;
            }

            CurrentIndex = currentindex;
            progressBar.Value = currentindex;
            SetTextInfo(taskTxt.Text);
            // Without this pump, the bar and text would not repaint until the caller's loop
            // returns.
            dishelper.DoEvents();
        }

        #endregion

        #region 设置文本提示信息
        /// <summary>
        /// 设置文本提示信息
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public bool SetTextInfo(string text)
        {
            // Estimates the remaining seconds as elapsed × (max − value) ÷ (value + 1) ÷ 1000.
            // Example: 20000 ms elapsed, max 100, value 19 gives 20000 × 81 ÷ 20 ÷ 1000 = 81 s,
            // shown as "1.4" minutes.
            var iT = (long)(stw.ElapsedMilliseconds * ((progressBar.Maximum - progressBar.Value) / (progressBar.Value + 1.0) / 1000.0));

            // Cuts off the earlier remaining-time suffix so repeated calls do not stack it. The
            // search string must match the spacing used in the format below.
            var idx = text?.IndexOf("              剩余时间", StringComparison.Ordinal) ?? -1;
            if (idx >= 0) text = text.Substring(0, idx);

            strInfo = $"{text}              剩余时间: {(iT / 60.0):0.#}分钟    ";
            // Invoke is synchronous, so the text is set before this method returns. The Background
            // priority means it runs after pending render and input work.
            taskTxt.Dispatcher.Invoke(
                DispatcherPriority.Background,
                new Action(delegate
                {
                    taskTxt.Text = strInfo;
                }));
            return true;
        }
        /// <summary>
        /// Shows a plain "text current/total" line without a time estimate; a later PerformStep
        /// replaces it with the estimate format.
        /// </summary>
        public void SetTextInfo(string txt1, int current, int total)
        {
            taskTxt.Dispatcher.Invoke(
                DispatcherPriority.Background,
                new Action(delegate
                {
                    taskTxt.Text = $"{txt1}{current}/{total}";
                }));

        }
        #endregion

        #region MetroWindow_loaded事件
        /// <summary>
        /// MetroWindow_loaded事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
      private void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
        }
        #endregion

        #region MetroWindow_Closed事件
        /// <summary>
        /// MetroWindow_Closed事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MetroWindow_Closed(object sender, System.EventArgs e)
        {
            // Pumps pending dispatcher work one last time, then zeroes the stopwatch.
            dishelper.DoEvents();
            stw.Reset();
        } 
        #endregion
    }

    /// <summary>
    /// Runs one nested dispatcher loop until the Background-priority item queued below executes.
    /// Everything queued at higher priority, such as layout, rendering and input, is processed
    /// first.
    /// </summary>
    public class DispatcherHelper
    {
        [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        public void DoEvents()
        {
            // The frame keeps PushFrame running until ExitFrames sets Continue to false.
            var nativeFrame = new DispatcherFrame();
            Dispatcher.CurrentDispatcher.BeginInvoke
                (DispatcherPriority.Background,
                    new DispatcherOperationCallback(ExitFrames),
                    nativeFrame);
            // Blocks here, processing messages, until ExitFrames runs.
            Dispatcher.PushFrame(nativeFrame);
        }

        private object ExitFrames(object frame)
        {
            ((DispatcherFrame)frame).Continue = false;
            // The callback's result is not used.
            return null;
        }
    }
}
