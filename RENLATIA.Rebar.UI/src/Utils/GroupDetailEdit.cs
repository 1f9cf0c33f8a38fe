/*
 * Thin helpers over a parsed CAD drawing. GetXWallRebarData hands the analysis to
 * XcCadAnalysisUtils and stores the CADImage on the result. ResetDiameter takes each circle in
 * turn, finds a circle or text near that circle's point, and renames the layer of the entity it
 * finds to the given grade and diameter.
 */
using Autodesk.Revit.DB;
using CADImport;
using System.Collections.Generic;
using RENLATIA.Common.RevitEx;
using RENLATIA.Rebar.UI.ElemData;

namespace RENLATIA.Rebar.UI.Utils
{
    public class GroupDetailEdit
    {
        /// <summary>
        /// 解析集合中的墙柱
        /// </summary>
        /// <param name="cadImage"></param>
        /// <param name="strGroupName"></param>
        /// <param name="strInfoJj"></param>
        /// <param name="strInfoZj"></param>
        /// <returns></returns>
        public XcWallColRebarData GetXWallRebarData(CADImage cadImage, string strGroupName, out string strInfoJj, out string strInfoZj)
        {
            var xCWallColRebarData = XcCadAnalysisUtils.GetXWallRebarData(cadImage, strGroupName, out strInfoJj, out strInfoZj);
            // The same CADImage object passed in is stored on the returned data.
            xCWallColRebarData.CADImage = cadImage;
            return xCWallColRebarData;
        }
        /// <summary>
        /// 根据标注的位置计算是编辑哪个验证直径
        /// </summary>
        /// <param name="cadImage"></param>
        /// <param name="lstAlltxt"></param>
        /// <param name="lstCircle"></param>
        /// <param name="level"></param>
        /// <param name="diameter"></param>
        /// <param name="zjType"></param>
        public void ResetDiameter(CADImage cadImage, List<CADText> lstAlltxt, List<CADCircle> lstCircle, string level, int diameter, XcZjRebarType zjType) 
        {
            foreach (CADCircle circle in lstCircle)
            {
                // A match is any entity whose box centre lies less than 0.0822 from the circle's
                // Point, both converted to XYZ; the first match in list order is taken.
                var _circle = lstCircle.Find(o =>
                                RENLATIA.Common.RevitEx.XcXYZEx.ToXYZ(o.Box.Center).DistanceTo(RENLATIA.Common.RevitEx.XcXYZEx.ToXYZ(circle.Point)) < 0.0822);
                var findtxt = lstAlltxt.Find(o =>
                                RENLATIA.Common.RevitEx.XcXYZEx.ToXYZ(o.Box.Center).DistanceTo(RENLATIA.Common.RevitEx.XcXYZEx.ToXYZ(circle.Point)) < 0.0822);
                //比较找指定层的钢筋信息
                ResetLayerName(level, diameter, lstAlltxt, _circle != null ? (CADEntity)_circle : findtxt, cadImage);
            }


        }
        private void ResetLayerName(string level, int diameter, List<CADText> lstAlltxt, CADEntity entity, CADImage cadImage) 
        {
            //直径
            string dia = "";
            // Every case, default included, sets the same symbol, so the name part is that symbol
            // followed by the number; for example, 20 gives Φ20.
            switch (diameter)
            {
                case 12:
                    dia = "Φ";
                    break;
                case 16:
                    dia = "Φ";
                    break;
                case 18:
                    dia = "Φ";
                    break;
                case 20:
                    dia = "Φ";
                    break;
                case 22:
                    dia = "Φ";
                    break;
                case 25:
                    dia = "Φ";
                    break;
                default:
                    dia = "Φ";
                    break;
            }
            // Grade and diameter text are both handed to SetLayerName along with the image.
            entity.SetLayerName(cadImage, level, dia + diameter);
        }
    }
}
