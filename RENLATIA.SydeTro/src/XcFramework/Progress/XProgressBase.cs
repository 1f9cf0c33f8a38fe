/*
 * Base class for nested progress reporting, where each instance may have an owner to which it
 * forwards its progress. UpdateProgress scales the reported value by _radio, hands it to a virtual
 * handler, and then passes an adjusted value to the owner, which repeats this up to the root.
 * Dispose adds the child's _radio to the owner's _progress and calls the owner's OnDisposed once
 * the owner's maximum is reached. Disposing a root instead sets the shared IsCanceled flag.
 * Subclasses show, update and close any display by overriding the Wnd_ methods.
 */
using System;

namespace RENLATIA.XcFramework.Progress
{
    /// <summary>
    /// 进度管理基类
    /// </summary>
    public abstract class XProgressBase : IDisposable
    {
        //自身根进度，如果为null，则自己就是根，否则需要修改根进度的进度值而不是自身
        static readonly object obj = new object();
        /// <summary>
        /// The static Update only acts on the instance held here, and only when it has no owner.
        /// </summary>
        static XProgressBase _XProgressBase;

        public static bool IsCanceled;

        protected internal int _progress;
        protected string _title;
        protected double _radio;
        protected XProgressBase _owner;

        bool _hide;

        /// <summary>
        /// A progress of one step with no title.
        /// </summary>
        protected XProgressBase() : this(1, string.Empty)
        {
        }

        /// <summary>
        /// 初始化进度
        /// </summary>
        /// <param name="radio">最大数，每+1就会更新一次进度</param>
        /// <param name="title">初始标题</param>
        protected XProgressBase(int radio, string title)
        {
            // Wnd_Show is virtual and runs from this constructor, so an override runs before the
            // derived constructor body.
            _radio = radio;
            _title = title;

            //dotCover剖析过程中不显示
            Wnd_Show();
        }

        /// <summary>
        /// 更新全局进度显示
        /// </summary>
        /// <param name="progress"></param>
        /// <param name="tip"></param>
        public void UpdateProgress(int progress, string tip)
        {
            // When the handler returns false, the value passed on is 0; otherwise progress 3 with
            // _radio 5 gives 15.
            var result = UpdateProgress_Handle();
            //更新自身进度
            double value = result ? progress * _radio : 0;
            UpdateProgress_Handle(value, tip);
            //更新主进度
            if (_owner != null)
            {
                var mainValue = UpdateProgress_AjustSubProgress(value);
                // The owner's UpdateProgress runs the same steps, so one report climbs the owner
                // chain to the root.
                _owner.UpdateProgress((int)mainValue, tip);
            }
        }

        /// <summary>
        /// 重写改方法来调节子进度同步给主进度的值
        /// </summary>
        protected virtual double UpdateProgress_AjustSubProgress(double value)
        {
            double progress = _owner._progress;
            double max = _owner._radio;
            // With owner progress 2, owner max 10 and child _radio 5, a value of 15 exceeds 10 and
            // adds 15/5 = 3, giving 5; a value of 8 adds 0.8, giving 2.8, which the caller
            // truncates to 2.
            progress += value > max ? value / _radio : value / max;
            return progress;
        }

        /// <summary>
        /// 重写改方法来判断什么时候更新进度
        /// </summary>
        protected virtual bool UpdateProgress_Handle() => true;

        /// <summary>
        /// 重写改方法来处理进度更新
        /// </summary>
        protected virtual void UpdateProgress_Handle(double value, string tip)
        {

        }

        /// <summary>
        /// 静态更新请求,会自动跳过未开始的进度，注意请不要频繁调用
        /// </summary>
        /// <param name="progress"></param>
        /// <param name="tip"></param>
        public static void Update(int progress, string tip)
        {
            lock (obj)
            {
                // The lock serializes static updates, and the call does nothing when no root
                // instance is held.
                if (_XProgressBase == null || _XProgressBase._owner != null)
                {
                    return;
                }

                _XProgressBase.UpdateProgress(progress, tip);
            }
        }

        /// <summary>
        /// 析构时如果该进度为根进度，则会自动关闭进度条否则只是正常析构
        /// </summary>
        public void Dispose()
        {
            OnDisposed();
            Wnd_Colse();
            if (_owner == null)
            {
                // IsCanceled is static, so disposing any root sets it for every instance.
                IsCanceled = true;
            }
            else
            {
                // An owner with _radio 3 and three children of _radio 1 reaches 3 on the third
                // dispose, which triggers its OnDisposed.
                _owner._progress += (int)_radio;
                if (_owner._progress >= _owner._radio)
                {
                    _owner.OnDisposed();
                }
            }
        }

        protected virtual void OnDisposed()
        {
            // _hide records the first call, and later calls return early from the base part.
            if (_hide)
            {
                return;
            }
            _hide = true;
        }

        #region 窗体操作

        protected virtual void Wnd_Show()
        {
        }

        protected virtual void Wnd_Update(int persent, string title)
        {
        }

        protected virtual void Wnd_Colse()
        {
        }

        #endregion
    }
}
