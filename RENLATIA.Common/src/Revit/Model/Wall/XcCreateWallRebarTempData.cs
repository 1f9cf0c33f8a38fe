/*
 * Carries horizontal and vertical bar counts and spacings for a wall as public fields; nothing
 * ties a count to its spacing, and the constructor throws ApplicationException as written.
 */
using System;
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
namespace RENLATIA.Common.Revit.Model.Wall
{
    public class XcCreateWallRebarTempData
    {
        //水平筋数量
        public int HorizontalCount;
        //水平筋间距
        public double HorizontalSpace;
        //竖向筋数量
        public int VerticalCount;
        //竖向筋间距
        public double VerticalSpace;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcCreateWallRebarTempData()
        {
            throw new ApplicationException();
        }
    }
}
