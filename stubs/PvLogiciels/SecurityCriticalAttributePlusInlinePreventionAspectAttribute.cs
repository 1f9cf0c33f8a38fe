// Stand-in of a dotNetProtector marker attribute (library not served): it does nothing.
using System;

namespace PvLogiciels.dotNetProtector.Runtime
{
    [AttributeUsage(AttributeTargets.All, Inherited = false, AllowMultiple = true)]
    public sealed class SecurityCriticalAttributePlusInlinePreventionAspectAttribute : Attribute
    {
    }
}
