// Stand-in of the DNA.Security HBProtect markers (library not served): the attribute that keeps a
// method from being inlined, doing nothing.
using System;

namespace DNA.Security
{
    public static class HBProtect
    {
        [AttributeUsage(AttributeTargets.All, Inherited = false)]
        public sealed class NoInliningAttribute : Attribute
        {
        }
    }
}
