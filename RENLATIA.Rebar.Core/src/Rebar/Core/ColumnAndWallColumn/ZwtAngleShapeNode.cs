/*
 * Creates column and wall bars at a node joined to angled members, carrying a ZJDC value through.
 * ZBL picks the 1:1 or 1:2 case. Shape data is created unchanged when the member GetJoinBeam finds
 * at its start or end has a reference line more than 45 degrees off vertical. Otherwise two pieces
 * replace it: the first takes its length from a wall type parameter, with ZJDC "0", and the second
 * is offset one diameter, with ZWT "0" and the incoming ZJDC. Curve data only gets its wall id and
 * is then saved and created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Common.Revit.Wrapper;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Service;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.ColumnAndWallColumn
{
    public class ZwtAngleShapeNode : XcBaseNode, IXcNode
    {
        private string _zwla;
        private string _zwt;
        private string _zwt1;
        private string _zjdc;
        private double _zbl;
        public ZwtAngleShapeNode() { }
        public ZwtAngleShapeNode(XcNodeInfo nodeInfo) : base(nodeInfo) { }

        /// <summary>
        ///     执行
        /// </summary>
        public void Execute(XcBaseElem baseElem, RalvoZaDataForCurve data)
        {
            // WallId is set before saving so that the saved record carries it.
            data.WallId = baseElem.WallId;
            ForSaveRebarInfo(baseElem, data);
            XcColumnRebarService rebarSvc = new XcColumnRebarService();
            rebarSvc.CreateRebar(data);
        }

        /// <summary>
        /// Each item goes through the single-item overload in turn.
        /// </summary>
        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForCurve> datas)
        {
            foreach (RalvoZaDataForCurve data in datas)
            {
                Execute(baseElem, data);
            }
        }

        public void Execute(XcBaseElem baseElem, RalvoZaDataForShape data)
        {
            // A missing ZBL makes double.Parse receive null and throw; the other keys simply stay
            // null when missing.
            KeyValuePair<string, string> pair = data.UserDefinedParams.Where(o => o.Key == "ZBL").FirstOrDefault();
            _zbl = double.Parse(pair.Value);
            KeyValuePair<string, string> pair1 = data.UserDefinedParams.Where(o => o.Key == "ZWT").FirstOrDefault();
            _zwt = pair1.Value;
            KeyValuePair<string, string> pair2 = data.UserDefinedParams.Where(o => o.Key == "ZWT1").FirstOrDefault();
            _zwt1 = pair2.Value;
            KeyValuePair<string, string> pair3 = data.UserDefinedParams.Where(o => o.Key == "ZWLA").FirstOrDefault();
            _zwla = pair3.Value;
            // ZJDC is read only so that it can be passed on to the second piece.
            KeyValuePair<string, string> pair4 = data.UserDefinedParams.Where(o => o.Key == "ZJDC").FirstOrDefault();
            _zjdc = pair4.Value;
            data.YVec = data.YVec.Normalize();
            XYZ ptf1 = null;
            XYZ direction = null;
            List<XYZ> xyzs = new List<XYZ>();
            #region 1比1
            // For 1:1, ptf1 lies 80 * _zxycBili along XVec, Height back along YVec and 50 *
            // _zxycBili along ZVec from the origin.
            if (_zbl == 1)
            {
                // 点1
                ptf1 = data.Origin + data.XVec.Normalize().Multiply(80 * _zxycBili)
                    + data.YVec.Multiply(-data.Height)
                    + data.ZVec.Multiply(50 * _zxycBili);
                // 找到大于自身z轴的墙
                XYZ xyz1 = data.Origin;
                XYZ xyz2 = data.Origin + data.YVec.Multiply(data.Height);

                xyzs = new List<XYZ>() { xyz1, xyz2 };
                // A point is kept when the member GetJoinBeam returns for it has a reference line
                // more than 45 degrees off BasisZ.
                xyzs = xyzs.Where(o => GetJoinBeam(baseElem, o, ref direction).ReferenceLine.Direction.Normalize().AngleTo(XYZ.BasisZ) > Math.PI / 4).ToList();

            }
            #endregion

            #region 1比2
            // Same as the 1:1 case except that ptf1 is only 40 * _zxycBili along XVec.
            if (_zbl == 2)
            {
                // 点1
                ptf1 = data.Origin + data.XVec.Normalize().Multiply(40 * _zxycBili)
                    + data.YVec.Multiply(-data.Height)
                    + data.ZVec.Multiply(50 * _zxycBili);
                // 找到大于自身z轴的墙
                XYZ xyz1 = data.Origin;
                XYZ xyz2 = data.Origin + data.YVec.Multiply(data.Height);

                xyzs = new List<XYZ>() { xyz1, xyz2 };
                xyzs = xyzs.Where(o => GetJoinBeam(baseElem, o, ref direction).ReferenceLine.Direction.Normalize().AngleTo(XYZ.BasisZ) > Math.PI / 4).ToList();
            }
            #endregion

            List<RalvoZaDataForShape> datas = new List<RalvoZaDataForShape>();
            // If any point is kept, the original data is created alone.
            if (xyzs?.Count > 0)// 长度最够时，采用正常设置
            {
                datas = new List<RalvoZaDataForShape>() { data };
            }
            else// 长度不够时，分断计算
            {
                // 计算并生成第一段
                {
                    // 复制
                    XcBaseRebarData tempData = data.Clone() as XcBaseRebarData;

                    // 修改尺寸
                    tempData.Origin = ptf1;
                    // The length comes from the wall type parameter looked up by that name; it is
                    // scoped to this block, so the second piece does not use it.
                    double Rebarl1 = new XcToolService().GetParameterValue(baseElem.WallType.LookupParameter("柱(墙)筋伸入板内锚固长度"));
                    tempData.Height = Rebarl1;
                    // ZWT is blank when ZWT1 is blank or "0" and otherwise carries the length, and
                    // ZJDC is set to "0" on this piece.
                    tempData.UserDefinedParams = new List<KeyValuePair<string, string>>() { new KeyValuePair<string, string>("ZWT", _zwt1==""||_zwt1=="0"?"":$"{Rebarl1}"),
                    new KeyValuePair<string, string>("ZWLA", _zwla), new KeyValuePair<string, string>("ZJDC","0") };
                    // The next line casts to XcDCBJWCZJ_BaseElem; any other element type gives
                    // null and throws on ELZwGJLs.
                    datas.Add(tempData as RalvoZaDataForShape);
                    (baseElem as XcDCBJWCZJ_BaseElem).ELZwGJLs.Add(Rebarl1.ToString());
                }

                // 计算并生成第二段
                XcBaseRebarData data2 = data.Clone() as XcBaseRebarData;
                {
                    // 复制
                    XcBaseRebarData tempData = data2.Clone() as XcBaseRebarData;

                    // 修改尺寸
                    tempData.Origin = ptf1 + data.XVec.Normalize().Multiply(data2.Diameter);

                    // With _zxycBili at 1 and Diameter 20, the Height is 460 for ZBL 1 and 210
                    // otherwise: the base of 500, or half of it, minus two diameters.
                    if (_zbl == 1)
                        tempData.Height = 500 * _zxycBili - data2.Diameter * 2;
                    else
                        tempData.Height = (500 * _zxycBili / 2) - data2.Diameter * 2;
                    tempData.Diameter = data2.Diameter;
                    tempData.XVec = data2.XVec.Normalize();
                    tempData.YVec = data2.YVec.Normalize();
                    tempData.ZVec = data2.ZVec.Normalize();
                    // The second piece gets ZWT "0", the incoming ZWLA and the incoming ZJDC.
                    tempData.UserDefinedParams = new List<KeyValuePair<string, string>>() { new KeyValuePair<string,
                    string>("ZWT","0"), new KeyValuePair<string, string>("ZWLA", _zwla),new KeyValuePair<string, string>("ZJDC",_zjdc) };
                    datas.Add(tempData as RalvoZaDataForShape);
                }
            }

            // Either the original alone or both pieces are saved and created in one call.
            ForSaveRebarInfo(baseElem, datas);
            XcColumnRebarService rebarSvc = new XcColumnRebarService();
            rebarSvc.CreateRebar(datas);
        }

        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForShape> datas) { return; }

        /// <summary>
        /// Picks one of the two joined members typed "DCBJ_1" and "DCBJ_2", skipping columns and
        /// slabs; if either is missing, reading StFamilyInstance on null throws.
        /// </summary>
        private FamilyInstance GetJoinBeam(XcBaseElem baseElem, XYZ origin, ref XYZ direction)
        {
            FamilyInstance fa1 = baseElem.LstJunctionData.Where(o => !(o.StructuralType == StructuralType.Column || o.StructuralType == StructuralType.Slab) && o.Type == "DCBJ_1").FirstOrDefault().StFamilyInstance;
            FamilyInstance fa2 = baseElem.LstJunctionData.Where(o => !(o.StructuralType == StructuralType.Column || o.StructuralType == StructuralType.Slab) && o.Type == "DCBJ_2").FirstOrDefault().StFamilyInstance;
            FamilyInstance beam = null;
            XYZ direction1 = fa1.ReferenceLine.Direction.Normalize();
            XYZ direction2 = fa2.ReferenceLine.Direction.Normalize();
            double ang1 = XYZ.BasisX.AngleTo(direction1);
            double ang2 = XYZ.BasisX.AngleTo(direction2);
            // 平行
            if (direction1.IsParallel(direction2))
            {
                // Parallel case: locations are flattened to Z 0 and the member nearer origin is
                // returned, fa2 on a tie, with direction2 in both branches.
                XYZ origin1 = fa1.Location.XYZPoint();
                XYZ origin2 = fa2.Location.XYZPoint();
                XYZ origin12 = new XYZ(origin1.X, origin1.Y, 0);
                XYZ origin22 = new XYZ(origin2.X, origin2.Y, 0);

                if (origin22.DistanceTo(origin) > origin12.DistanceTo(origin))
                {
                    beam = fa1;
                    direction = direction2;
                }
                else
                {
                    beam = fa2;
                    direction = direction2;
                }
            }
            else// 不平行
            {
                // For angles 0 and pi/3 the two sides are 0.134 and 0.5, so fa2 with direction1 is
                // chosen; for 0 and pi/2 both sides are 0.293, and the tie gives fa1 with
                // direction2.
                if (Math.Abs((Math.Cos((ang1 - ang2) / 2)) - 1) < Math.Abs((Math.Sin((ang1 + ang2) / 2) - 1)))
                {
                    beam = fa2;
                    direction = direction1;
                }
                else
                {
                    beam = fa1;
                    direction = direction2;
                }
            }
            return beam;
        }
    }
}
