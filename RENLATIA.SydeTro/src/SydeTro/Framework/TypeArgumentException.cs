using System;

namespace RENLATIA.SydeTro.Framework
{
    /// <summary>
    /// Thrown when an object found for a lookup is not of the type argument asked for.
    /// </summary>
    [Serializable]
    public class TypeArgumentException : ArgumentException
    {
        public TypeArgumentException(string message)
            : base(message)
        {
        }
    }
}
