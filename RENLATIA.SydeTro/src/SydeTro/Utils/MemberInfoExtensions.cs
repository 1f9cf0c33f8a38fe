/*
 * Lets a caller ask whether a member carries attribute T, with T given as a type argument rather
 * than a Type.
 */
using System;
using System.Reflection;

namespace RENLATIA.Extention.Linq
{
    /// <summary>
    /// Attribute queries on members.
    /// </summary>
    public static class MemberInfoExtensions
    {
        /// <summary>
        /// True when member has attribute T; inherit goes unchanged to MemberInfo.IsDefined.
        /// </summary>
        public static bool IsCustomAttributeDefined<T>(this MemberInfo member, bool inherit) where T : Attribute
        {
            return member.IsDefined(typeof(T), inherit);
        }
    }
}
