/*
 * Marker attribute with no members or arguments, allowed on properties and fields and meaningful
 * only by its presence.
 */
namespace RENLATIA.SydeTro.Utils
{
    using System;
    using System.Runtime.CompilerServices;

    [AttributeUsage(AttributeTargets.Property|AttributeTargets.Field)]
    public class NoCopyAttribute : Attribute
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NoCopyAttribute()
        {
        }
    }
}
