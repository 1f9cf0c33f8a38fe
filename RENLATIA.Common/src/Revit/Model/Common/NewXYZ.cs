/*
 * Extends Revit's XYZ and offers itself as an IComparer<NewXYZ> for ordering points; as written,
 * both constructors and Compare throw ApplicationException.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using RENLATIA.Common.RENLATIA.Common;
using System.Runtime.CompilerServices;

namespace RENLATIA.Common.Revit.Model.Common
{
    /// <summary>
    /// 可以存储坐标线的XYZ对象
    /// </summary>
    public class NewXYZ : XYZ, IComparer<NewXYZ>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NewXYZ()
        {
            throw new System.ApplicationException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NewXYZ(double x, double y, double z)
        {
            throw new System.ApplicationException();
        }

        /// <summary>
        /// By the IComparer contract the result is negative when xyz1 sorts first, zero when the
        /// two are equal and positive otherwise, and List.Sort relies on it being consistent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Compare(NewXYZ xyz1, NewXYZ xyz2)
        {
            throw new System.ApplicationException();
        }
    }
}
