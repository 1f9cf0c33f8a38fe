/*
 * Declares a log-path lookup by file name, an exception handler that takes text, a main
 * instruction and a log level, and a public constructor; as written, each of the three throws
 * ApplicationException whenever it is called.
 */
using System;
using System.Windows;

using System.Xml.Serialization;
using System.Runtime.CompilerServices;
namespace RENLATIA.Common.RENLATIA.Common
{
    public class XcLogPathHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetLogPathByName(string logFileName)
        {
            throw new System.ApplicationException();
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ProcessException(string exceptionText, string mainInstruction, string logLevel)
        {
            throw new System.ApplicationException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcLogPathHelper()
        {
            throw new System.ApplicationException();
        }
    }
}
