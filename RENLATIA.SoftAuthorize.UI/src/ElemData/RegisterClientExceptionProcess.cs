/*
 * Matches an exception's message against a fixed list of known fragments and sets a local flag
 * when any of them is present. The fragments cover malformed configuration XML, an empty sequence,
 * failure to create the registration service client, a wrong install log version, a failed remote
 * connection and a failed endpoint listen.
 */
using System;
using System.Linq;

namespace RENLATIA.SoftAuthorize.UI.ElemData
{
    class RegisterClientExceptionProcess
    {
        public static void Process(Exception e)
        {
            // Each check is a separate case-sensitive Contains, so several can match; a null e
            // throws NullReferenceException at the first check.
            bool result = false;
                if (e.Message.Contains("Configuration file is not well-formed XML"))
                {
                    result = true;
                }
                if(e.Message.Contains("Sequence contains no elements"))
                {
                    result = true;
                }
                if (e.Message.Contains("BasicHttpBinding configuration file is not well-formed XML"))
                {
                    result = true;
                }
                if (e.Message.Contains("Error creating client WebServer.IRegisterService, see inner exception for details"))
                {
                    result = true;
                }
                if(e.Message.Contains("Ignoring file install.log because it has the wrong version number."))
                {
                    result = true;
                }
                if (e.Message.Contains("无法连接到远程服务器"))
                {
                    result = true;
                }
                if (e.Message.Contains("Failed to listen on an IPEndpoint"))
                {
                    result = true;
                }
        }
    }
}
