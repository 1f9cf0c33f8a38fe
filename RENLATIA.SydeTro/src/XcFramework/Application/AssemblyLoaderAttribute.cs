/*
 * Attribute that carries a Type in LoaderType, set once by its constructor and read-only outside.
 */
using System;

namespace RENLATIA.XcFramework.Application
{
    public sealed class AssemblyLoaderAttribute : System.Attribute
    {
        public Type LoaderType { get; private set; }

        public AssemblyLoaderAttribute(Type type)
        {
            LoaderType = type;
        }
    }
}
