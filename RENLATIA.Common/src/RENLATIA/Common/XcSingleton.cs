/*
 * Holds one shared T per closed generic type behind GetInstance; the new() constraint requires T
 * to have a public parameterless constructor, and the private constructor stops any outside code
 * making XcSingleton objects.
 */
using System;
using System.Runtime.CompilerServices;
namespace RENLATIA.Common.RENLATIA.Common
{
    public class XcSingleton<T> where T : new()
    {
        /// <summary>
        /// Static fields are separate for each T, so XcSingleton&lt;A&gt; and XcSingleton&lt;B&gt;
        /// keep different instances.
        /// </summary>
        private static T _myInstance;
        private static readonly object LockObj;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private XcSingleton()
        {
            throw new System.ApplicationException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T GetInstance()
        {
            throw new System.ApplicationException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XcSingleton()
        {
            throw new System.ApplicationException();
        }
    }
}
