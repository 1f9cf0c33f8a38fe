// Stand-in of the dotNetProtector ProtectedDelete marker (library not served): an attribute that does
// nothing.
using System;

namespace PvLogiciels.dotNetProtector.Runtime
{
    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class ProtectedDelete : Attribute
    {
    }
}
