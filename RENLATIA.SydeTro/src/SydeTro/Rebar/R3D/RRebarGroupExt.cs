/*
 * Extension helpers over a list of rebar groups. Add builds a group and appends it. The Find
 * overloads return the first group whose name, grade, diameter and length texts match. Sort orders
 * groups by Index.
 */
using System;
using System.Collections.Generic;
using RENLATIA.SydeTro.Rebar.Accurate;

namespace RENLATIA.SydeTro.Rebar.R3D
{
    public static class RRebarGroupExt
    {
        static Comparison<RRebarGroup> _CompareGroup;
        #region RRebarGroup
        /// <summary>
        /// 添加钢筋组
        /// </summary>
        /// <param name="list"></param>
        /// <param name="name"></param>
        /// <param name="aRebar"></param>
        /// <param name="lengthD"></param>
        /// <param name="lengthF"></param>
        /// <param name="length"></param>
        /// <param name="image"></param>
        /// <returns></returns>
        public static RRebarGroup Add(this List<RRebarGroup> list, string name, AccurateBase aRebar, string lengthD, string lengthF, double length, RImage image)
        {
            // The new group is both appended and returned, so the caller can keep filling it in;
            // the last constructor argument is always false here.
            var obj = new RRebarGroup(name, aRebar, lengthD, lengthF, length, image, false);
            list.Add(obj);
            return obj;
        }
        /// <summary>
        /// 查找钢筋组
        /// </summary>
        /// <param name="list"></param>
        /// <param name="name"></param>
        /// <param name="level"></param>
        /// <param name="diameter"></param>
        /// <param name="lengthF"></param>
        /// <returns></returns>
        public static RRebarGroup Find(this List<RRebarGroup> list, string name, Level level, double diameter, string lengthF)
        {
            // List.Find returns the first match, or null when none matches. Diameter is compared
            // by exact double equality, and this overload does not check LengthD.
            return list.Find(delegate (RRebarGroup p_obj)
            {
                return p_obj.Name == name
                    && p_obj.Level == level
                    && p_obj.Diameter == diameter
                    && p_obj.LengthF == lengthF;
            });
        }
        /// <summary>
        /// 查找钢筋组
        /// </summary>
        /// <param name="list"></param>
        /// <param name="name"></param>
        /// <param name="aRebar"></param>
        /// <param name="lengthD"></param>
        /// <param name="lengthF"></param>
        /// <returns></returns>
        public static RRebarGroup Find(this List<RRebarGroup> list, string name, AccurateBase aRebar, string lengthD, string lengthF)
        {
            // Grade and diameter come from aRebar, so a null aRebar throws NullReferenceException
            // once the list has an element; LengthD must match as well in this overload.
            return list.Find(delegate (RRebarGroup p_obj)
            {
                return p_obj.Name == name
                    && p_obj.Level == aRebar.Level
                    && p_obj.Diameter == aRebar.Diameter
                    && p_obj.LengthD == lengthD
                    && p_obj.LengthF == lengthF;
            });
        }
        /// <summary>
        /// Ascending by Index, written as a difference: the result is negative when p_obj1 comes
        /// first, e.g. Index 3 against 5 gives -2.
        /// </summary>
        private static int Sort(RRebarGroup p_obj1, RRebarGroup p_obj2)
        {
            return p_obj1.Index - p_obj2.Index;
        }
        #endregion

    }
}
