using System;

namespace RENLATIA.SydeTro.Method.Relationship
{
    /// <summary>
    /// 关系的键
    /// </summary>
    public static class RelationManager
    {
        /// <summary>
        /// Joins the id and the name of the relation's class with a NUL character, as
        /// RelationTable.GetKey joins an id and a link type.
        /// </summary>
        public static string GetKey(string sid, Type type)
        {
            return sid + "\0" + type.Name;
        }
    }
}
