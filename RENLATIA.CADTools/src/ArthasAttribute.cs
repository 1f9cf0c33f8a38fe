// Stand-in of the protection marker [Arthas] (its library is not served): it marks a method and does nothing.
using System;

namespace RENLATIA.CADTools
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class ArthasAttribute : Attribute
    {
    }
}
