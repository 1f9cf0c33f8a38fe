/*
 * Abstract base for operation contexts: derived classes report through IsEmpby whether the data
 * their operations need is usable, and discard that data in Clear; change notification is
 * inherited.
 */
namespace RENLATIA.SydeTro.Rebar
{
    using System;
    using System.Runtime.CompilerServices;

    using RENLATIA.SydeTro.Utils;
    /// <summary>上下文:用于功能的执行 </summary>
	public abstract class BaseContext : NotifyPropertyChangedBase
    {
        /// <summary>判定上下文中方法执行的基础依存数据是否有效</summary>
        public abstract bool IsEmpby { get; }
        /// <summary>清除上下文中的依存数据</summary>
        public abstract void Clear();
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected BaseContext()
        {
            throw new System.ApplicationException();
        }
    }
}
