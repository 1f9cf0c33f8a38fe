/*
 * Exception type with only the base constructors, with or without a message, and no extra data.
 */
using System;

namespace RENLATIA.XcFramework.Application
{
    public class OperationCancelException : Exception
    {
        public OperationCancelException() : base()
        {
        }

        public OperationCancelException(string message) : base(message)
        {
        }
    }
}
