/*
 * Static helpers for frame columns. GetNodeName_FJ decides which node-description set applies to a
 * column end and returns one value from it. GetColumn1 and GetColumn find a column family instance
 * near a point and convert it to the column model. Node sets come from
 * ReadReferenceRebarNameNodesDescription with a calculation dictionary of base thickness, column
 * height and line length, and results are read under fixed keys. When geometry or elements are not
 * found, these helpers return null or false instead of throwing.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System.Collections.Generic;
using System.Linq;
using RENLATIA.Common;
using RENLATIA.Common.Revit;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Common.RevitEx;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Model.Column;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.ColumnService
{
    public partial class XcStructureColumnUtilitys
    {
        /// <summary>
        /// 获取不同框架柱节点连接区域名称
        /// </summary>
        /// <param name="column">柱图元</param>
        /// <param name="line">参考线</param>
        /// <param name="flag">判断是下层柱还是上层柱的标识</param>
        /// <param name="isUnderFloor">是否地下室柱，是则为True, 否则为False</param>
        /// <param name="judgePoint">判断点，检查该点所在的区域，判断节点区域</param>
        /// <param name="vDrection">竖直方向</param>
        /// <returns></returns>
        public static string GetNodeName_FJ(XcBaseColumn column, Line line, int flag, bool isUnderFloor, XYZ judgePoint, XYZ vDrection)
        {
            // The dictionary starts empty, so with a null line the lookup finds no key and the
            // method returns null.
            Dictionary<string, string> nodeDicts = new Dictionary<string, string>();
            //结构框架下层柱
            if (line == null)
                return nodeDicts.FirstOrDefault(o => o.Key == "框架柱与基础相连节点").Value;

            // Values are passed to the reader as the default ToString text of each number.
            Dictionary<string, string> calcDict = new Dictionary<string, string>();
            calcDict.Add("bHeight", column.BHeight.ToString());//基础板厚
            calcDict.Add("colHeight", column.H.ToString());//柱高
            calcDict.Add("slaopLen", line.Length.ToString());//计算包含楼层板的框架柱高度
            // A flag of 1 takes the lower-column branch; any other value takes the upper-column
            // branch.
            if (flag == 1)//下层柱
            {
                //判断下层柱是否落在基础的所有图元空间内部
                bool bln = column.CheckXyzInEigenItems(judgePoint);
                // A lower column whose judgePoint is not inside the base elements gets null.
                if (!bln)
                    return null;

                double leathickness = XcColumnDefaultParamforReinforcedRevit.VergeColumnLeaThicknessAppForm;
                if (isUnderFloor)
                    leathickness = XcColumnDefaultParamforReinforcedRevit.VergeColumnLeaThicknessAppFormUnder;
                // This is the threshold between inward and outward bending: column height plus
                // base thickness plus leathickness. For example, H 600, BHeight 800 and
                // leathickness 40 give 1440, so a line of 1200 selects the inward-bend set.
                double height = column.H + column.BHeight + leathickness;

                if (line.Length < height)
                    nodeDicts = XcRevitReaderService.ReadReferenceRebarNameNodesDescription("框架柱与基础相连内弯节点", calcDict);
                else
                    nodeDicts = XcRevitReaderService.ReadReferenceRebarNameNodesDescription("框架柱与基础相连外伸节点", calcDict);
                // These tests run after the length test and replace its choice; the standard-floor
                // test wins over the upper-column test.
                if (IsStandardFloor(column))
                    nodeDicts = XcRevitReaderService.ReadReferenceRebarNameNodesDescription("框柱与标准层相连节点", calcDict);
                else if (IsUpper(column))//转换层
                    nodeDicts = XcRevitReaderService.ReadReferenceRebarNameNodesDescription("框架柱与屋面板相连节点", calcDict);
            }
            else//上层柱
            {
                // If neither upper test matches, nodeDicts stays empty and control falls into the
                // structural-plate branch below.
                if (IsStructureColumnOrWallColumnUpper(column, vDrection))//框架柱上层柱与框架柱或框架剪力墙下层柱相连的节点名称
                    nodeDicts = XcRevitReaderService.ReadReferenceRebarNameNodesDescription("框架柱（剪力墙）与框架柱（剪力墙）上下节点", calcDict);
                else if (IsStructureColumnOrWallUpper(column))//框架柱上层柱与框架剪力墙下层柱相连的节点名称
                    nodeDicts = XcRevitReaderService.ReadReferenceRebarNameNodesDescription("框架柱与框架剪力墙上下节点", calcDict);
            }

            // Only this key is read from the first set. An empty or missing value means the end is
            // not treated as a base node, and the plate logic runs.
            KeyValuePair<string, string> kvp = nodeDicts.FirstOrDefault(o => o.Key == "框架柱与基础相连节点");

            //如果判断不是基础的节点名称
            if (string.IsNullOrEmpty(kvp.Value))
            {
                //判断框架柱下层柱是与结构板相交还是顶面相交
                //构造相交线

                List<XYZ> points = new List<XYZ>() {
                                XcLineUtilitys.XcCreatePointByX(line, 0),
                                XcLineUtilitys.XcCreatePointByX(line, line.Length) };

                //获取getPlanarFaces
                List<PlanarFace> bottomPlanarFaces = XcSolidUtils.GetJoinPlanarFace(column.Document, line, points);
                // The line is sampled at its start and its full length to find joined faces; with
                // none, null is returned.
                if (null == bottomPlanarFaces || 0 == bottomPlanarFaces.Count)
                    return null;
                //内弯节点
                double leathickness = XcColumnDefaultParamforReinforcedRevit.VergeColumnLeaThicknessAppForm;
                if (isUnderFloor)
                    leathickness = XcColumnDefaultParamforReinforcedRevit.VergeColumnLeaThicknessAppFormUnder;
                //柱与结构板相接的节点配筋规则
                double bottom = column.BHeight - leathickness - column.SHeight;
                // Here bottom is BHeight minus leathickness minus SHeight, and a line shorter than
                // its negation selects the inward-bend sets. For example, 300 minus 40 minus 900
                // gives -640, so a line under 640 bends inward.
                if (line.Length < (-bottom))
                {
                    // Only the first joined face decides between the raft and non-raft variants.
                    if (!IsUpsideStructureFloor(bottomPlanarFaces[0], line))
                        nodeDicts = XcRevitReaderService.ReadReferenceRebarNameNodesDescription("框架柱与结构板（无筏形）相连内弯节点", calcDict);
                    else
                        nodeDicts = XcRevitReaderService.ReadReferenceRebarNameNodesDescription("框架柱与结构板（筏形）相连内弯节点", calcDict);
                }
                else
                {
                    if (!IsUpsideStructureFloor(bottomPlanarFaces[0], line))
                        nodeDicts = XcRevitReaderService.ReadReferenceRebarNameNodesDescription("框架柱与结构板（无筏形）相连外伸节点", calcDict);
                    else
                        nodeDicts = XcRevitReaderService.ReadReferenceRebarNameNodesDescription("框架柱与结构板（筏形）相连外伸节点", calcDict);
                }
                // When the chosen set has a boundary-node value, it wins if judgePoint is an end
                // point of the column's list; otherwise the base-node key is read again from the
                // plate set.
                KeyValuePair<string, string> nodeJoinBounary = nodeDicts.FirstOrDefault(o => o.Key == "框架柱与结构板相接边界节点");
                if (!string.IsNullOrEmpty(nodeJoinBounary.Value))
                {
                    //是否为内弯端部边界节点
                    if (column.IsEndListPoint(judgePoint))
                    {
                        return nodeJoinBounary.Value;
                    }
                }
                kvp = nodeDicts.FirstOrDefault(o => o.Key == "框架柱与基础相连节点");
            }
            // This is null when no chosen set carries the base-node key.
            return kvp.Value;
        }
        /// <summary>
        /// Needs at least four outpoints. It moves the midpoint of the first two points 300 along
        /// the unit direction from the third point to the fourth. It continues only if that point
        /// lies within 5 of its projection onto line, then keeps the nearby columns that intersect
        /// the center line and converts the first. For example, points (0,0,0), (100,0,0), (0,0,0)
        /// and (0,10,0) give (50,300,0). columninfo changes only on success.
        /// </summary>
        public static bool GetColumn1(Document doc, Line line, List<XYZ> outpoints, double range, ref XcBaseColumn columninfo)
        {
            XYZ middlepoint = (outpoints[0] + outpoints[1]) * 0.5;
            XYZ middlevector = (outpoints[3] - outpoints[2]).Normalize();
            middlepoint = middlepoint + middlevector * 300;
            XYZ Projectionpoint = XcXYZUtilitys.GetProjectPoint(line, middlepoint);
            
            if (XcXYZUtilitys.DistanceToPoint(Projectionpoint, middlepoint) < 5)
            {
                List<FamilyInstance> columns = SydeTroService.GetFamilyInstances(doc, middlepoint, range, XcRevitNetUpdater.ColumnCategory);
                if (null == columns || 0 == columns.Count)
                    return false;
                List<FamilyInstance> oLf;
                List<ElementId> idLst = columns.Select(o => o.Id).ToList();
                if (null == idLst || 0 == idLst.Count)
                    return false;
                oLf = doc.XcAllIntersectCenterLineElements<FamilyInstance>(line, idLst);
                if (null == oLf || 0 == oLf.Count)
                    return false;
                XcBaseColumn xcColumnInfo = oLf[0].ToColumn();
                if (null == xcColumnInfo)
                    return false;
                else
                    columninfo = xcColumnInfo;
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Uses whichever column the search lists first. columninfo is left untouched when nothing
        /// is found or the conversion yields null.
        /// </summary>
        public static bool GetColumn(Document doc, XYZ location, double range, ref XcBaseColumn columninfo)
        {
            List<FamilyInstance> columns = SydeTroService.GetFamilyInstances(doc, location, range, XcRevitNetUpdater.ColumnCategory);
            if (null == columns || 0 == columns.Count)
                return false;
            FamilyInstance column = columns[0];
            XcBaseColumn xcColumnInfo = column.ToColumn();
            if (null != xcColumnInfo)
                columninfo = xcColumnInfo;
            else
                return false;
            return true;
        }
    }
}
