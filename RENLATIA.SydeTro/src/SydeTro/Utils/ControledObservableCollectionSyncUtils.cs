/*
 * Extension methods on ControledObservableCollection that take a second collection of the same
 * item type, a SyncMode and a ref bool named updated. The full-copy variant accepts an optional
 * item clone function. The incremental variant takes a string key selector, an item sync delegate,
 * a clone delegate, and keepItemIndex and unionAll switches that default to true and false.
 */
namespace RENLATIA.SydeTro.Utils
{
    using System;
    using System.Runtime.CompilerServices;

	using RENLATIA.SydeTro.Framework;

	/// <summary>
	/// ControledObservableCollection的同步扩展方法
	/// </summary>
	public static class ControledObservableCollectionSyncUtils
    {
        /// <summary>完整复制出现数量差异时源集合的同步</summary>
        /// <typeparam name="TD"></typeparam>
        /// <param name="main"></param>
        /// <param name="update"></param>
        /// <param name="mode"></param>
        /// <param name="updated"></param>
        /// <param name="objectClone"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SynchronizeCollection_FullCopy<TD>(
            this ControledObservableCollection<TD> main, ControledObservableCollection<TD> update,
            SynchronizeObject.SyncMode mode, ref bool updated,Func<TD, TD> objectClone = null
            )
        {
            throw new System.ApplicationException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SynchronizeCollection_Increment<TD>(
            this ControledObservableCollection<TD> main, ControledObservableCollection<TD> update,
            SynchronizeObject.SyncMode mode, ref bool updated,
            Func<TD, string> getKey, Func<TD, TD, bool> objectSynchronize, Func<TD, TD> objectClone,
            bool keepItemIndex=true, bool unionAll = false
            )
        {
            throw new System.ApplicationException();
        }

        /// <summary>
        /// Holds a Func&lt;T, T&gt; in a field so GetT can apply it through an instance method;
        /// GetT calls it directly, so an unset fun throws NullReferenceException.
        /// </summary>
        private sealed class TUtils<T>
        {
            public Func<T, T> fun;

            public T GetT(T p_obj)
            {
                return fun.Invoke(p_obj);
            }
        }
    }
}
