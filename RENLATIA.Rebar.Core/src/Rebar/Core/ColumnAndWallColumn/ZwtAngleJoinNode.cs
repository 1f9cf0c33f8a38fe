/*
 * Creates column and wall bars at a node joined to angled members, where ZBL selects the 1:1 or
 * 1:2 case. Curve data is tagged with the wall id, saved and created. Shape data is tested at its
 * start and end against the member GetJoinBeam returns. If either member's reference line lies
 * more than 45 degrees from vertical, the bar is created as given. Otherwise it is split into a
 * first piece whose length comes from a wall type parameter and a second piece offset one
 * diameter, and that length is appended to the element's ELZwGJLs.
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
    public class ZwtAngleJoinNode : XcBaseNode, IXcNode
    {
        private string _zwla;
        private string _zwt;
        private string _zwt1;
        private double _zbl;
        public ZwtAngleJoinNode() { }
        public ZwtAngleJoinNode(XcNodeInfo nodeInfo) : base(nodeInfo) { }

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
            // When ZBL is missing, FirstOrDefault gives a default pair, so double.Parse gets null
            // and throws; the other keys are simply left null when missing.
            KeyValuePair<string, string> pair = data.UserDefinedParams.Where(o => o.Key == "ZBL").FirstOrDefault();
            _zbl = double.Parse(pair.Value);
            KeyValuePair<string, string> pair1 = data.UserDefinedParams.Where(o => o.Key == "ZWT").FirstOrDefault();
            _zwt = pair1.Value;
            KeyValuePair<string, string> pair2 = data.UserDefinedParams.Where(o => o.Key == "ZWT1").FirstOrDefault();
            _zwt1 = pair2.Value;
            KeyValuePair<string, string> pair3 = data.UserDefinedParams.Where(o => o.Key == "ZWLA").FirstOrDefault();
            _zwla = pair3.Value;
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
                // more than 45 degrees off BasisZ; each call also overwrites direction.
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
            // If any point is kept, the bar is created from the original data alone.
            if (xyzs?.Count > 0)// 长度最够时，采用正常设置
            {
                datas = new List<RalvoZaDataForShape>() { data };
            }
            else// 长度不够时，分断计算
            {
                // Declared outside the first block so the second piece can reuse the same length.
                double Rebarl1;
                // 计算并生成第一段
                {
                    // 复制
                    XcBaseRebarData tempData = data.Clone() as XcBaseRebarData;

                    // 修改尺寸
                    tempData.Origin = ptf1;
                    // The length is read from the wall type parameter looked up by that name, and
                    // the same number becomes the first piece's Height.
                    Rebarl1 = new XcToolService().GetParameterValue(baseElem.WallType.LookupParameter("柱(墙)筋伸入板内锚固长度"));
                    tempData.Height = Rebarl1;
                    // ZWT is left blank when ZWT1 is blank or "0" and otherwise carries the
                    // length; ZWLA is passed through.
                    tempData.UserDefinedParams = new List<KeyValuePair<string, string>>() { new KeyValuePair<string,
                    string>("ZWT",_zwt1==""||_zwt1=="0"?"":$"{Rebarl1}"),
                    new KeyValuePair<string, string>("ZWLA", _zwla) };
                    // The next line casts to XcDCBJWCZJ_BaseElem; for any other element type the
                    // cast gives null and reading ELZwGJLs throws.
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
                    // The piece is shifted one Diameter along XVec. Its Height is 500 * _zxycBili
                    // minus two diameters for ZBL 1, and half of that base minus two diameters
                    // otherwise; with _zxycBili at 1 and Diameter 20 these are 460 and 210.
                    if (_zbl == 1)
                        tempData.Height = 500 * _zxycBili - data2.Diameter * 2;
                    else
                        tempData.Height = (500 * _zxycBili / 2) - data2.Diameter * 2;
                    tempData.Diameter = data2.Diameter;
                    tempData.XVec = data2.XVec.Normalize();
                    tempData.YVec = data2.YVec.Normalize();
                    tempData.ZVec = data2.ZVec.Normalize();
                    // The blank test here uses ZWT rather than ZWT1, but a non-blank value still
                    // carries the first piece's length.
                    tempData.UserDefinedParams = new List<KeyValuePair<string, string>>() {
                    new KeyValuePair<string, string>("ZWT",_zwt==""||_zwt=="0"?"":$"{Rebarl1}"),
                    new KeyValuePair<string, string>("ZWLA", _zwla) };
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
        /// slabs; if either is missing, FirstOrDefault gives null and reading StFamilyInstance
        /// throws.
        /// </summary>
        private FamilyInstance GetJoinBeam(XcBaseElem baseElem, XYZ origin, ref XYZ direction)
        {
            FamilyInstance fa1 = baseElem.LstJunctionData.Where(o => !(o.StructuralType == StructuralType.Column || o.StructuralType == StructuralType.Slab) && o.Type == "DCBJ_1").FirstOrDefault().StFamilyInstance;
            FamilyInstance fa2 = baseElem.LstJunctionData.Where(o => !(o.StructuralType == StructuralType.Column || o.StructuralType == StructuralType.Slab) && o.Type == "DCBJ_2").FirstOrDefault().StFamilyInstance;
            FamilyInstance beam = null;
            XYZ direction1 = fa1.ReferenceLine.Direction.Normalize();
            XYZ direction2 = fa2.ReferenceLine.Direction.Normalize();
            // AngleTo returns an unsigned angle, so both values lie between 0 and pi.
            double ang1 = XYZ.BasisX.AngleTo(direction1);
            double ang2 = XYZ.BasisX.AngleTo(direction2);
            // 平行
            if (direction1.IsParallel(direction2))
            {
                // Parallel case: the locations are flattened to Z 0 while origin keeps its Z, and
                // the member nearer to origin is returned, with fa2 on a tie; direction is
                // direction2 either way.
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
                // Non-parallel case compares |cos((a1 - a2) / 2) - 1| with |sin((a1 + a2) / 2) -
                // 1|. For angles 0 and pi/3 these are 0.134 and 0.5, so fa2 with direction1 is
                // chosen; for 0 and pi/2 both are 0.293, and the tie gives fa1 with direction2.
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
