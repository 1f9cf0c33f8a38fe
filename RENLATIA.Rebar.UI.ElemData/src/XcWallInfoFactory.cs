/*
 * Builds the editable record for a wall. Create loads the stored wall base info once through the
 * XcContext, or uses a zeroed default, and on every call refreshes the key points from the wall's
 * current curve.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RENLATIA.Common.Model;
using RENLATIA.Common.Revit.Model.Structure;
using RENLATIA.DBHelper;
using RENLATIA.Rebar.UI.ElemData.Model;
using RENLATIA.Rebar.UI.ElemData.Sqlite3;

namespace RENLATIA.Rebar.UI.ElemData
{
    public class XcWallInfoFactory : IXcElemFactory
    {
        #region 字段

        private readonly Element _elem;
        private readonly List<Level> alllevels;

        private readonly XcContext _xcContext;

        /// <summary>
        /// Cached result reused by later Create calls.
        /// </summary>
        private XcUIWall _xcUiWall;

        #endregion 字段

        #region 构造

        public XcWallInfoFactory()
        {
        }

        public XcWallInfoFactory(Element elem)
        {
            _elem = elem;
            _xcContext = new XcContext();
        }

        #endregion 构造

        #region 方法

        public XcUIBaseElem Create(bool blnQuery = true)
        {
            // The as cast gives null for elements that are not a Wall.
            var wall = _elem as Wall;

            // Loaded once; when Select finds nothing, a default with an empty point and zero
            // values is used.
            if (_xcUiWall == null)
                _xcUiWall =
                    new XcUIWall(_xcContext.Select(new XcWallBaseInfo(_elem.Id))
                    ?? new XcWallBaseInfo(new XcXyz(), 0, 0, 0, 0, 0));

            // Key points are recomputed from the live wall on every call, so curve edits show even
            // with cached info.
            var dynamicCurve = new XcDynamicCurve(wall);
            _xcUiWall.WallInfo.KeyPoints = dynamicCurve.GetPoints();
            
            return _xcUiWall;
        }

        #endregion 方法
    }
}
