// Stand-in of the DNA.Security VMProtect markers (library not served): the calls that mark the start
// and end of a protected region, and the attribute that keeps a method from being inlined, do nothing.
using System;

namespace DNA.Security
{
    public static class VMProtect
    {
        public static void Begin()
        {
        }

        public static void BeginMutation(string name)
        {
        }

        public static void BeginUltra(string name)
        {
        }

        public static void End()
        {
        }

        [AttributeUsage(AttributeTargets.All, Inherited = false)]
        public sealed class NoInliningAttribute : Attribute
        {
        }
    }
}
