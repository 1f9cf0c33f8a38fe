/*
 * Turns one imported column, held as an RcColumn, into STColumnB objects, one for each segment,
 * each written into the document of the layer that segment sits on. LoadColumn finds the
 * connected-column record whose NoInStd equals the column number. For each segment not marked
 * KeepFixType, it fills an STColumnBType with identifiers, base height above the layer elevation,
 * section type and size from SECTION_SHAPE and the rectangle data YJKImporter.D holds per segment
 * ID, the span output built by ColumnOutput, and corner bar distances. Only then is the record
 * serialized into a new object, and any inconsistency throws with the column ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENLATIA.XcCore;
using RENLATIA.SydeTro;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB;
using RENLATIA.SydeTro.Utilities;
using RENLATIA.SydeTro.STModel;

namespace RENLATIA.YJK
{
    /// <summary>
    /// Keeps the RcColumn passed to the constructor; LoadColumn and ColumnOutput both read it, so
    /// one instance serves one column.
    /// </summary>
    class ColumnMatch : BeamMatch
    {
        RcColumn _mRcColumn;
        public ColumnMatch(RcColumn outLine)
        {
            _mRcColumn = outLine;
        }

        /// <summary>
        /// layerRs must hold a LayerRelation for every segment's layer number, or the dictionary
        /// indexer throws KeyNotFoundException. The document passed in is used only to create the
        /// stirrup parameter object; each column object goes into its own layer's Document. When a
        /// segment throws, nothing here removes the objects already created for earlier segments.
        /// </summary>
        public void LoadColumn(Dictionary<int, LayerRelation> layerRs, SydeTro.Framework.IDocument document)
        {
            //读取柱子公共信息

            var cnt = _mRcColumn._RCCntCols.FirstOrDefault(a => a.NoInStd == _mRcColumn.ColumnNumber.ColumnNum);

            // If no connected-column record has NoInStd equal to ColumnNumber.ColumnNum, cnt is
            // null and this loop throws NullReferenceException.
            foreach (var seg in cnt._RCSegInfos)
            {
                //有平法输入时忽略点单元输入
                if (seg.KeepFixType)
                {
                    // A skipped segment produces no object at all, not an empty one.
                    continue;
                }

                // The layer key is Convert.ToInt32(seg.Layer); the same lookup recurs for the base
                // height and for the document that receives the object.
                STColumnBType temp = new STColumnBType(layerRs[Convert.ToInt32(seg.Layer)]);

                temp.Id = seg.ID;
                // Both identifiers join a record ID and the segment's position with a dash, e.g.
                // RcCntColID 12 and NoInCol 3 give "12-3"; OtherId is the one quoted in the error
                // messages below.
                temp.OtherId = cnt.RcCntColID + "-" + seg.NoInCol;
                temp.Number = cnt.RcColID + "-" + seg.NoInCol;
                temp.ConcreteStrength = _mRcColumn.ConcreteStrength;
                // Stored relative to the layer: e.g. a segment base of 3600 on a layer at
                // elevation 3000 gives 600.
                temp.BaseHeight = seg.BaseHight - layerRs[Convert.ToInt32(seg.Layer)].ElevationValue;

                // Two shape strings map to RECT and one to CIRC; any other shape falls to default
                // and leaves section type and geometry as STColumnBType set them up.
                switch (_mRcColumn.SECTION_SHAPE)
                {
                    case "矩形箍筋":
                    case "矩形":
                        {
                            temp.SectionType = STType.STSectionTypes.RECT;

                            //读取标准层矩形柱数据
                            var rect = YJKImporter.D.FindRcRectColumn(seg.ID);


                            //构造几何参数
                            //直接输入，无角度概念
                            if(seg.Angle==0)
                            { 
                                // Unrotated sections use half the summed span widths and heights,
                                // each plus AngleExtraRebarThick; e.g. spans 300 and 200 wide give
                                // A = 250 + AngleExtraRebarThick. The four side extras are copied
                                // as they are.
                                temp.SectionGeometryParameter.A = rect._RCRcSpans.Sum(a=>a.Width) /2+ rect.AngleExtraRebarThick;
                                temp.SectionGeometryParameter.B = rect._RCRcSpans.Sum(a => a.Height) / 2 + rect.AngleExtraRebarThick;
                                temp.SectionGeometryParameter.ALeft = rect.LetfExtraRebarThick;
                                temp.SectionGeometryParameter.ARight = rect.RightExtraRebarThick;
                                temp.SectionGeometryParameter.BUp = rect.UpExtraRebarThick;
                                temp.SectionGeometryParameter.BDown = rect.DownExtraRebarThick;
                            }
                            else
                            {
                                //角度不为0，先考虑90的整数倍，否则依然长方形

                                //以左上为原点
                                 
                                if(rect.AngleExtraRebarThick!=0)
                                {
                                    // Rotated sections accept no corner extra thickness, so a
                                    // nonzero AngleExtraRebarThick can only be imported with Angle
                                    // 0.
                                    throw new Exception("柱角筋无法导入族,柱ID："+temp.OtherId);
                                }

                                //通过顶点坐标计算
                                var box = new XYBox();
                                //绕左上点逆时针左边，顶点坐标为（0，0）（sin-cos,sin+cos)(sin+cos,-sin+cos)(2sin,0)
                                var sin = Math.Sin(seg.Angle * Math.PI / 180);
                                // seg.Angle is in degrees; e.g. 30 gives sin 0.5 and cos about
                                // 0.866, so 2·sin·10000 is 10000 and (sin − cos)·10000 is about
                                // −3660 before Utility.Floor.
                                var cos = Math.Cos(seg.Angle * Math.PI / 180);

                                var l1 = RENLATIA.YJK.Import.Utility.Floor(2 * sin * 10000);
                                var l2 = RENLATIA.YJK.Import.Utility.Floor((sin - cos) * 10000);
                                var l3 = RENLATIA.YJK.Import.Utility.Floor((sin - cos) * 10000);
                                var l4 = RENLATIA.YJK.Import.Utility.Floor((sin - cos) * 10000);


                                // Left is fixed at 0, so Right is the full box width.
                                box.Left = 0;
                                box.Right = l1;
                                box.Up = l2;
                                box.Down = l4;

                                // AngleExtraRebarThick is zero here because of the guard above, so
                                // unlike the unrotated case nothing is added to A and B.
                                temp.SectionGeometryParameter.A = rect._RCRcSpans.Sum(a => a.Width) / 2;
                                temp.SectionGeometryParameter.B = rect._RCRcSpans.Sum(a => a.Height) / 2;
                                temp.SectionGeometryParameter.ALeft = rect.LetfExtraRebarThick;
                                temp.SectionGeometryParameter.ARight = rect.RightExtraRebarThick;
                                temp.SectionGeometryParameter.BUp = rect.UpExtraRebarThick;
                                temp.SectionGeometryParameter.BDown = rect.DownExtraRebarThick;

                                // Negative angles lose their sign, e.g. -30 becomes 30; positive angles become 360
                                // minus the angle, e.g. 30 becomes 330. Any fraction is truncated
                                // by the int cast.
                                temp.Angle =(int)(seg.Angle <0 ? -seg.Angle : 360 - seg.Angle);
                            }

                            break;
                        }
                    case "圆形":
                        {
                            temp.SectionType = STType.STSectionTypes.CIRC;
                            // Circular sections take A from the column's RADIUS, the same for
                            // every segment, and this branch reads no rectangle data.
                            temp.SectionGeometryParameter.A = _mRcColumn.RADIUS;

                            break;
                        }
                    default:
                        break;
                }



                //柱钢筋数据
                temp.Geometry.Outputs = ColumnOutput(seg);

                // Cover thickness is stored as a non-negative int whatever the sign of
                // RebProtActual.
                temp.ConcreteProtectThick = Convert.ToInt32(Math.Abs(seg.RebProtActual));
                // Counts the same span list as the SpanCount that ColumnOutput has just set on the
                // output.
                temp.SpanCount = seg._RCRcSpans.Count();


                // Compares the corner diameter already held in temp.RebarInfo with the column's
                // RAngleRebarDia converted by RToD; a mismatch throws and also stops every later
                // segment.
                var d = Import.Utility.RToD(_mRcColumn.RAngleRebarDia);
                if (temp.RebarInfo.DiameterAangle != d)
                {
                    throw new Exception("柱角筋规格与角筋逻辑不符，柱ID：" + temp.OtherId);
                }

                //构造角筋
                //角筋X方向的第一根
                var condition1 = Convert.ToInt32(Math.Pow(2, seg.RebarArrangeSetXAxis));
                // Two to the power of the arrangement code: code 1 gives 2 and code 3 gives 8, the
                // same two codes ColumnOutput accepts, and any other code, e.g. 2 giving 4,
                // throws. ColumnOutput has already run and throws first on such codes, quoting the
                // segment ID instead of OtherId.
                switch (condition1)
                {
                    case 2:
                        {
                            // Code 1: the distance is |Floor(B) − |ColRebarCPNegX||, B being the
                            // half-height set above.
                            temp.RebarInfo.UpRebarLeftDistance =
                                Math.Abs(Import.Utility.Floor(temp.SectionGeometryParameter.B) -
                                Math.Abs(seg.ColRebarCPNegX));
                            break;
                        }
                    case 8:
                        {
                            // Code 3: the coordinate first moves by one and a half corner
                            // diameters, e.g. ColRebarCPNegX −50 with diameter 20 gives |−50 − 10
                            // − 20| = 80, so the distance is |Floor(B − 80)|.
                            temp.RebarInfo.UpRebarLeftDistance =
                                Math.Abs(Import.Utility.Floor((temp.SectionGeometryParameter.B) -
                                Math.Abs((seg.ColRebarCPNegX - _mRcColumn.RAngleRebarDia / 2 - _mRcColumn.RAngleRebarDia))));
                            break;
                        }
                    default:
                        {
                            throw new Exception("角筋X类型不符合逻辑，柱ID：" + temp.OtherId);
                        }
                }


                //角筋y方向的第一根

                var condition2 = Convert.ToInt32(Math.Pow(2, seg.RebarArrangeSetYAxis));
                // The Y switch reads the value the X switch left in UpRebarLeftDistance, so the X
                // switch must run first.
                switch (condition2)
                {
                    case 2:
                        {
                            // Code 1 measures from the full width 2·A and code 3 from A; each
                            // subtracts the X result before taking the absolute value.
                            temp.RebarInfo.UpRebarLeftDistance =
                                Math.Abs(Import.Utility.Floor((2*temp.SectionGeometryParameter.A) -
                                Math.Abs(seg.ColRebarCPPosY))- temp.RebarInfo.UpRebarLeftDistance);
                            break;
                        }
                    case 8:
                        {
                            temp.RebarInfo.UpRebarLeftDistance =
                                Math.Abs(Import.Utility.Floor((temp.SectionGeometryParameter.A) -
                                Math.Abs(seg.ColRebarCPPosY)) - temp.RebarInfo.UpRebarLeftDistance);
                            break;
                        }
                    default:
                        {
                            throw new Exception("角筋Y类型不符合逻辑，柱ID：" + temp.OtherId);
                        }
                }

                // All four corner distances end up equal to the combined value.
                temp.RebarInfo.UpRebarRightDistance = temp.RebarInfo.UpRebarLeftDistance;
                temp.RebarInfo.DownRebarLeftDistance = temp.RebarInfo.UpRebarLeftDistance;
                temp.RebarInfo.DownRebarRightDistance = temp.RebarInfo.UpRebarLeftDistance;



                //箍筋
                var G = document.CreateObject(PGIDS.GID_STColumnRebarGParam) as STColumnRebarGParam;

                // Takes the single character after the first 肢 in ColTopLimbLDerv, parses it as a
                // digit and doubles it, e.g. '3' gives 6. Without 肢, IndexOf gives −1 and the
                // first character is read; 肢 as the last character throws
                // IndexOutOfRangeException, and a non-digit throws FormatException, stopping the
                // run.
                var limb = int.Parse(seg.ColTopLimbLDerv[seg.ColTopLimbLDerv.IndexOf('肢') + 1].ToString())*2;

                

                // G comes from an `as` cast, so BarInfo is null if the created object is not an
                // STColumnRebarGParam.
                temp.BarInfo = G;

               

                // Created in the document of the segment's layer, not in the document passed to
                // LoadColumn.
                var obj1 = layerRs[Convert.ToInt32(seg.Layer)].Document.CreateObject(PGIDS.GID_STColumnB, string.Empty);

                // The new object receives temp only as its serialized string, so every field has
                // to be set on temp before this call; later changes to temp would not reach it.
                obj1.Status.STDataFromString(temp.STDataToString());

                

            }
        }

        //根据名字确定矩形还是圆形
        STType.STSectionTypes GetColumnType(string name)
        {
            // 矩形 is tested first, so a name containing both words gives RECT; the 矩形箍筋 shape
            // handled in LoadColumn also gives RECT here.
            if (name.Contains("矩形"))
            {
                return STType.STSectionTypes.RECT;
            }
            if (name.Contains("圆形"))
            {
                return STType.STSectionTypes.CIRC;
            }

            // An unmatched name throws with only the column ID as its message.
            throw new Exception(""+_mRcColumn.ID);
        }

        //构造柱输出参数
        RENLATIA.SydeTro.Column.Rect.STColumnCRectROut ColumnOutput(RCSegInfo seg)
        {
            // Builds the span and rebar output for one segment from its spans in ascending ID
            // order; LoadColumn calls it for every segment, circular ones included.
            var temp = new RENLATIA.SydeTro.Column.Rect.STColumnCRectROut();

            var cnt = _mRcColumn._RCCntCols.FirstOrDefault(a => a.ID == seg.CntColID);

             // Same rectangle lookup as in LoadColumn; here it supplies only the corner diameter
             // set at the end.
             var rcSpan = YJKImporter.D.FindRcRectColumn(seg.ID);

            temp.ConcreteProtectThick = Convert.ToInt32(Math.Abs(seg.RebProtActual));
            temp.SpanCount = seg._RCRcSpans.Count();

            // Slot i receives the span of rank i by ID, not the i-th entry of _RCRcSpans.
            temp.SpanList = new STType.STColumnCRectSpan[seg._RCRcSpans.Count()];
            int i = 0;
            foreach (var item in seg._RCRcSpans.OrderBy(a => a.ID))
            {
                // Each slot receives the record of its own span.
                var res = item;

                if (res == null) { throw new Exception("没有找到柱分段对应跨" + seg.ID); }

                //宽度             
                temp.SpanList[i].SpanWidth = Convert.ToInt32(res.Width);
                //高度
                temp.SpanList[i].SpanHeight = Convert.ToInt32(res.Height);

                // Codes 1 and 3 are the only arrangement codes accepted on either axis; X sets the
                // up flag and Y the down flag.
                switch (seg.RebarArrangeSetXAxis)
                {
                    case 1: { temp.SpanList[i].IsUpRebarRequal = true; break; };
                    case 3: { temp.SpanList[i].IsUpRebarRequal = false; break; };
                    default: { throw new Exception("上边筋分布类型不正确，柱子ID：" + seg.ID); };
                }
                switch (seg.RebarArrangeSetYAxis)
                {
                    case 1: { temp.SpanList[i].IsDownRebarRequal = true; break; };
                    case 3: { temp.SpanList[i].IsDownRebarRequal = false; break; };
                    default: { throw new Exception("下边筋分布类型不正确，柱子ID：" + seg.ID); };
                }
                

                //上边筋左箍筋偏移
                temp.SpanList[i].RebarSpanInfo.TopRebarLeftDistance =Convert.ToInt32(
                                    res.LineRebarCPStart);
                //上边筋右箍筋偏移
                temp.SpanList[i].RebarSpanInfo.TopRebarRightDistance =Convert.ToInt32(
                                    res.ColRebarDistRightUp);
                //下边筋左箍筋偏移
                temp.SpanList[i].RebarSpanInfo.BottomRebarLeftDistance =Convert.ToInt32(
                                    res.LineRebarCPStartDown);
                //下边筋右箍筋偏移
                temp.SpanList[i].RebarSpanInfo.BottomRebarRightDistance = Convert.ToInt32(
                                    res.ColRebarDistRightDown);
                //B边直径
                temp.SpanList[i].RebarSpanInfo.TopRebarDiameter = Import.Utility.RToD(res.ColUpLineBarDia);
                //D边直径
                temp.SpanList[i].RebarSpanInfo.BottomRebarDiameter = Import.Utility.RToD(res.ColDownLineBarDia);


                // num is 2 only when ArrangeSetSideRebarOnr is 1. With that, ReqRule true and a
                // nonzero LBarNeed, any LBarShear above 4 selects spacing, e.g. 150 gives
                // HRebarMinSpace 150; otherwise, e.g. with LBarShear 3, the count comes from
                // LBarOrNumber.
                int num = Convert.ToInt32(Math.Pow(2, seg.ArrangeSetSideRebarOnr));
                if (num == 2 && seg.ReqRule == true & item.LBarNeed != 0 & item.LBarShear > 4 & item.LBarShear < 100)
                {
                    // IsaHRebarCalByNumber is one flag for the whole output, rewritten for each
                    // span, so the span with the highest ID sets its final value.
                    temp.IsaHRebarCalByNumber = false;
                    temp.SpanList[i].RebarSpanInfo.HRebarMinSpace = Convert.ToInt32(item.LBarShear);
                }
                else if (num == 2 && seg.ReqRule == true && item.LBarNeed != 0 && item.LBarShear >= 100)
                {
                    temp.IsaHRebarCalByNumber = false;
                    temp.SpanList[i].RebarSpanInfo.HRebarMinSpace = Convert.ToInt32(item.LBarShear);
                }
                else
                {
                    temp.IsaHRebarCalByNumber = true;
                    temp.SpanList[i].RebarSpanInfo.HRebarCount = Convert.ToInt32(item.LBarOrNumber);
                }
                //箍筋类别
                if (item.RcCntColID.StartsWith("1"))
                {
                    // A RcCntColID starting with 1 gives stirrup type 1 and one starting with 2
                    // gives 16; any other start leaves the type as an earlier span or the initial
                    // value left it.
                    temp.RebarInfo.StirrupType = 1;
                }
                else if (item.RcCntColID.StartsWith("2"))
                {
                    temp.RebarInfo.StirrupType = 16;
                }

                i++;
            }

            // Totals are summed over every slot of SpanList.
            temp.RebarInfo.UpRebarCount = temp.SpanList.Sum(a => a.RebarSpanInfo.TopRebarCount);
            temp.RebarInfo.DownRebarCount = temp.SpanList.Sum(a => a.RebarSpanInfo.BottomRebarCount);
            //角筋直径
            temp.RebarInfo.DiameterAangle = Import.Utility.RToD(rcSpan.RAngleRebarDia);
            //箍筋间距，可能导入时忽略，列表形式 多个数字以“,”隔开
            if (seg._RCRcSpans[0].RebNeedByDense != null)
            {
                // Spacing comes from the first span in list order only; an empty span list throws
                // when indexed here.
                temp.RebarInfo.GirthDense = seg._RCRcSpans[0].RebNeedByDense;
            }

            return temp;
        }
    }
}
