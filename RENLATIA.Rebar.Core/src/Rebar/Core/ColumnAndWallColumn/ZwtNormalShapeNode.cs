/*
 * Creates column and wall bars at a node from shape data carrying a ZWT parameter. Curve data gets
 * the wall id and is then saved and created. Shape data has its YVec normalized. A one-point list
 * is built from the origin moved 500 * _zxycBili along XVec, and because that list is not empty
 * the data is saved and created as given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Common.Revit.Wrapper;
using RENLATIA.Rebar.Service;
using RENLATIA.Rebar.UI.Model;
using RENLATIA.Rebar.Model;

namespace RENLATIA.Rebar.Core.ColumnAndWallColumn
{
    public class ZwtNormalShapeNode : XcBaseNode, IXcNode
    {
        private string _zwt;

        public ZwtNormalShapeNode() { }
        public ZwtNormalShapeNode(XcNodeInfo nodeInfo) : base(nodeInfo) { }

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
            // A missing ZWT gives a default pair, leaving _zwt null.
            KeyValuePair<string, string> pair1 = data.UserDefinedParams.Where(o => o.Key == "ZWT").FirstOrDefault();
            _zwt = pair1.Value;
            // Normalized so that multiplying by Height moves exactly Height.
            data.YVec = data.YVec.Normalize();
            List<XYZ> xyzs = new List<XYZ>();
            // 点1
            XYZ ptf1 = data.Origin + data.XVec.Normalize().Multiply(500 * _zxycBili)
                + data.YVec.Multiply(-data.Height)
                + data.ZVec.Multiply(-250 * _zxycBili);
            // 找到大于自身z轴的墙
            XYZ xyz8 = data.Origin + data.XVec.Normalize().Multiply(500 * _zxycBili);
            // The list holds one point, so the check below takes its first branch.
            xyzs = new List<XYZ>() { xyz8 };
            data.YVec = data.YVec.Normalize();
            List<RalvoZaDataForShape> datas = new List<RalvoZaDataForShape>();
            // The data is passed on unchanged in a one-item list.
            if (xyzs?.Count > 0) { datas = new List<RalvoZaDataForShape>() { data }; }
            else
            {
                double Rebarl1;
                // 计算并生成第一段
                {
                    // 复制
                    XcBaseRebarData tempData = data.Clone() as XcBaseRebarData;
                    // 修改尺寸
                    tempData.Origin = ptf1;
                    Rebarl1 = new XcToolService().GetParameterValue(baseElem.WallType.LookupParameter("柱(墙)筋伸入板内锚固长度"));
                    tempData.Height = Rebarl1;
                    tempData.UserDefinedParams = new List<KeyValuePair<string, string>>() {
                    new KeyValuePair<string, string>("ZWT",_zwt==""||_zwt=="0"?"":$"{Rebarl1}")};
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
                    tempData.Height = 500 * _zxycBili - data2.Diameter * 2;
                    tempData.Diameter = data2.Diameter;
                    tempData.XVec = data2.XVec.Normalize();
                    tempData.YVec = data2.YVec.Normalize();
                    tempData.ZVec = data2.ZVec.Normalize();
                    tempData.UserDefinedParams = new List<KeyValuePair<string, string>>() {
                    new KeyValuePair<string, string>("ZWT",_zwt==""||_zwt=="0"?"":$"{Rebarl1}")};
                    datas.Add(tempData as RalvoZaDataForShape);
                }
            }
            // The list is saved with ForSaveRebarInfo before XcColumnRebarService creates it.
            ForSaveRebarInfo(baseElem, datas);
            XcColumnRebarService rebarSvc = new XcColumnRebarService();
            rebarSvc.CreateRebar(datas);
        }

        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForShape> datas) { return; }
    }
}
