// Stand-in of a dotNetProtector marker attribute (library not served): it does nothing.
using System;

namespace PvLogiciels.dotNetProtector
{
    [AttributeUsage(AttributeTargets.All, Inherited = false, AllowMultiple = true)]
    public sealed class PrivateImplementionDetailsAttribute : Attribute
    {
    }
}
