// Stand-in of the dotNetProtector Protect marker (library not served): an attribute that does nothing.
using System;

namespace PvLogiciels.dotNetProtector.Runtime
{
    [AttributeUsage(AttributeTargets.All, Inherited = false, AllowMultiple = true)]
    public sealed class ProtectAttribute : Attribute
    {
        public ProtectAttribute(ProtectMark mark)
        {
        }
    }
}
