/*
 * Progress that shows no window and reports only through its action callback; each update passes
 * the value truncated to int, and closing reports 100 with a completion text.
 */
using System;

namespace RENLATIA.XcFramework.Progress
{
    /// <summary>
    /// 静默进度详情，本进度窗口不会显示任何进度，仅可通过Action的方式回调
    /// </summary>
    public class XProgressSilence : XProgressBase
    {
        Action<int, string> action;

        protected override void Wnd_Show()
        {
        }

        protected override void Wnd_Colse()
        {
            action?.Invoke(100, "完成");
        }

        protected override bool UpdateProgress_Handle()
        {
            return base.UpdateProgress_Handle();
        }

        protected override void UpdateProgress_Handle(double value, string tip)
        {
            action?.Invoke((int)value, tip);
        }

        protected override void OnDisposed()
        {
            base.OnDisposed();
            // For a root, Dispose calls this method and then Wnd_Colse, and each of them invokes
            // the action with 100.
            if (_owner == null)
            {
                action?.Invoke(100, "完成");
            }
        }
    }
}
