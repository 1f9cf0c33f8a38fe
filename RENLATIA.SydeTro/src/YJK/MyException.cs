using System;

namespace RENLATIA.YJK
{
    /// <summary>
    /// A model record that cannot be converted.
    /// </summary>
    class MyException : Exception
    {
        public MyException(string message) : base(message)
        {
        }
    }
}
