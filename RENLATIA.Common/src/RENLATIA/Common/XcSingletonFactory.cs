/*
 * Exposes one process-wide list of XcProgramlog entries through a static field; both constructors
 * throw ApplicationException as written.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using RENLATIA.Common.Model;

namespace RENLATIA.Common.RENLATIA.Common
{
    public class XcSingletonFactory
    {
        /// <summary>
        /// Has no initializer, so it starts null; every caller shares the same list.
        /// </summary>
        public static List<XcProgramlog> Programlogs;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcSingletonFactory()
        {
            throw new System.ApplicationException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XcSingletonFactory()
        {
            throw new System.ApplicationException();
        }
    }
}
