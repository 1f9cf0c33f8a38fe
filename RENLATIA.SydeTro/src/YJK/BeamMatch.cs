/*
 * Turns the segment records of one RcBeam into structural segments placed on the levels of an
 * IDocument. LoadBeam makes three passes: FrameBeam0 segments of the main beam that have no
 * parent, FrameBeam1 segments of the main beam grouped by PosInCB together with the continuous
 * segments that hang off them, and FrameBeam1 segments that carry a CntBeamPartID. BeamOutput
 * turns each record into an output segment. Its level is found through the layer dictionary and
 * the document's FloorRefuge components. SegmentCombin chains attached pieces onto it and may
 * insert a reversed segment made by CreateWrapper. The RcBeam passed to the constructor is the
 * only state the methods share.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RENLATIA.XcCore;
using RENLATIA.SydeTro;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Beam.Rect;

namespace RENLATIA.YJK
{
    public class BeamMatch
    {
        /// <summary>
        /// LoadBeam reads this on its first line, so it needs the RcBeam constructor; with the
        /// parameterless one the field stays null.
        /// </summary>
        private RcBeam _mRcBeam;

        public BeamMatch()
        {
        }

        public BeamMatch(RcBeam outLine)
        {
            _mRcBeam = outLine;
        }

        /// <summary>
        /// 梁
        /// </summary>
        /// <param name="layerRs"></param>
        /// <param name="document"></param>
        public void LoadBeam(Dictionary<int, LayerRelation> layerRs, IDocument document)
        {
            //雨蓬梁 
            var i2 = _mRcBeam.FrameBeam0.Where(a => a.CntBeamID == _mRcBeam.CntBeamMain.ID && a.CntBeamMainID == -1).ToList();
            // This pass covers FrameBeam0 segments that belong to the main beam and have
            // CntBeamMainID -1, that is, no parent beam.
            if (i2.Any())
            {
                foreach (SegInfo frameMainBeam in i2)
                {
                    STSegment out_m = BeamOutput(frameMainBeam);
                    // A layer ID of 0 or less borrows the layer of the first FrameBeam1 segment,
                    // or 0 when there is none. The dictionary lookup below throws if that layer is
                    // missing.
                    out_m.SID_LayerID = (frameMainBeam.LayerID > 0) ? frameMainBeam.LayerID :
                        ((_mRcBeam.FrameBeam1.Count > 0) ? _mRcBeam.FrameBeam1.First().LayerID : 0);

                    LayerRelation lr0 = layerRs[out_m.SID_LayerID];
                    // First throws when no component has the SID named by the layer relation. The
                    // as cast gives null when the match is not an STLevel, and Add then fails.
                    STLevel level = document.FloorRefuge.Components.First(a => a.SID == lr0.MLevelID) as STLevel;
                    level.Add(out_m);

                    // frameMainBeam.CntBeamID equals the main beam ID here, so this picks the
                    // other FrameBeam0 segments whose parent is the main beam, in PosInCB order.
                    List<SegInfo> seginfos = _mRcBeam.FrameBeam0.Where(a => a.CntBeamID != _mRcBeam.CntBeamMain.ID
                    && a.CntBeamMainID == frameMainBeam.CntBeamID).OrderBy(a => a.PosInCB).ToList();
                    if (seginfos.Any())
                    {
                        foreach (SegInfo seginfo in seginfos)
                        {
                            STSegment seg = BeamOutput(seginfo);
                            // Only out_m is added to the level directly; each attached segment is
                            // linked onto it through SegmentCombin.
                            SegmentCombin(out_m, seg);
                        }
                    }
                }
            }

            //梁
            var i1 = _mRcBeam.FrameBeam1.Where(a => a.CntBeamID == _mRcBeam.CntBeamMain.ID).OrderBy(a => a.PosInCB).ThenBy(a => a.LayerID)
            .Select(a => new { a.CntBeamID, a.PosInCB, a.LayerID, a.SizeB, a.SizeH }).ToList();
            // The projected list only serves this Any check; the grouping below queries FrameBeam1
            // again.
            if (i1.Any())
            {
                //按位置对线段分组
                Dictionary<int, List<SegInfo>> posFrameBeamDic = new Dictionary<int, List<SegInfo>>();
                // GroupBy keeps source order inside each group, so every group stays sorted by
                // LayerID, which the main-segment layer choice below relies on.
                var groups = _mRcBeam.FrameBeam1.Where(a => a.CntBeamID == _mRcBeam.CntBeamMain.ID)
                    .OrderBy(a => a.PosInCB).ThenBy(a => a.LayerID).GroupBy(a => a.PosInCB);
                foreach (var group in groups)
                    posFrameBeamDic.Add(group.Key, group.ToList());

                //先进行线段合并

                foreach (var dic in posFrameBeamDic.OrderBy(a => a.Key))
                {
                    List<SegInfo> segInfos = dic.Value;

                    // Within one position, the segment without a main beam (CntBeamMainID -1) is
                    // the main one. The code assumes at most two segments per position; a single
                    // segment whose CntBeamMainID is not -1 makes index 1 go out of range.
                    int mainIndex = segInfos[0].CntBeamMainID == -1 ? 0 : 1;
                    int subIndex = segInfos[0].CntBeamMainID == -1 ? 1 : 0;

                    STSegment mainSeg = BeamOutput(segInfos[mainIndex]);
                    // The level comes from the first segment in the group, which is the lowest
                    // LayerID because the group was ordered by LayerID.
                    mainSeg.SID_LayerID = segInfos[0].LayerID;

                    // Throws KeyNotFoundException when the layer has no entry in the relation
                    // dictionary.
                    var lr00 = layerRs[mainSeg.SID_LayerID];

                    STLevel level = document.FloorRefuge.Components.First(a => a.SID == lr00.MLevelID) as STLevel;
                    level.Add(mainSeg);

                    // For a one-segment group with mainIndex 0, subIndex is 1, so this test fails
                    // and the sub step is skipped.
                    if (segInfos.Count > subIndex)
                    {
                        STSegment subSeg = BeamOutput(segInfos[subIndex]);
                        // When the sub segment has no extension (ExtPA 0), it takes over the end of
                        // the main segment: the start point when the main segment is second, the end
                        // point when it is first.
                        if (mainIndex == 1 && (segInfos.Count == 2 && segInfos[subIndex].ExtPA == 0))
                        {
                            STPoint point;
                            // Example: group [S0 with CntBeamMainID 7, S1 with CntBeamMainID -1],
                            // S0 with ExtPA 0: mainIndex is 1, the sub is S0, and S0's start
                            // becomes S1's start.
                            if (mainSeg.GetPoint(true, out point))
                                subSeg.SetPoint(true, point);
                        }
                        if (mainIndex == 0 && (segInfos.Count == 2 && segInfos[subIndex].ExtPA == 0))
                        {
                            STPoint point;
                            if (mainSeg.GetPoint(false, out point))
                                subSeg.SetPoint(false, point);
                        }
                        // The sub segment keeps its own LayerID, while the main segment took the
                        // group's first one.
                        subSeg.SID_LayerID = segInfos[subIndex].LayerID;

                        SegmentCombin(mainSeg, subSeg);
                    }

                    #region 连续梁
                    // Looks for segments that continue from the sub segment. They are added to the
                    // same level as the main segment of this position.
                    var groups2 = _mRcBeam.FrameBeam1.Where(a => a.CntBeamMainID == segInfos[segInfos.Count > subIndex ? subIndex : mainIndex].CntBeamID)
                        .OrderBy(a => a.PosInCB).GroupBy(a => a.PosInCB);

                    // Every segment in the group has the main beam's CntBeamID, so with either
                    // index the query above selects the FrameBeam1 segments whose CntBeamMainID is
                    // the main beam ID.
                    if (groups2.Any())
                    {
                        //对每个位置上的线段分组
                        Dictionary<int, List<SegInfo>> posFrameBeamDic2 = new Dictionary<int, List<SegInfo>>();
                        foreach (var group in groups2)
                            posFrameBeamDic2.Add(group.Key, group.ToList());

                        foreach (var dic2 in posFrameBeamDic2.OrderBy(a => a.Key))
                        {
                            List<SegInfo> segInfos1 = dic2.Value;

                            // Main and sub are chosen the same way as in the outer loop, by
                            // whether the first segment has CntBeamMainID -1.
                            int mainIndex2 = segInfos1[0].CntBeamMainID == -1 ? 0 : 1;
                            int subIndex2 = segInfos1[0].CntBeamMainID == -1 ? 1 : 0;

                            if (segInfos1.Count == 2)
                            {
                                STSegment mainSeg2 = BeamOutput(segInfos1[mainIndex2]);
                                // Both pieces at this position take the LayerID of its first
                                // segment.
                                mainSeg2.SID_LayerID = segInfos1[0].LayerID;
                                // The segment goes to the level found for the outer position; its
                                // own layer is not looked up.
                                level.Add(mainSeg2);

                                STSegment subSeg2 = BeamOutput(segInfos1[subIndex2]);
                                subSeg2.SID_LayerID = segInfos1[0].LayerID;

                                //当主梁为连续梁，连续梁为宽扁梁
                                if (mainIndex2 == 0 && (segInfos1.Count == 2 && segInfos1[subIndex2].ExtPA == 0))
                                {
                                    STPoint point;
                                    // Here the sub segment's start takes the main segment's end,
                                    // so the sub carries on from where the main stops.
                                    if (mainSeg2.GetPoint(false, out point))
                                        subSeg2.SetPoint(true, point);
                                }



                                SegmentCombin(mainSeg2, subSeg2);
                            }
                            else
                            {
                                // A single segment at this position is added without any
                                // combining.
                                STSegment mainSeg2 = BeamOutput(segInfos1[mainIndex2]);
                                mainSeg2.SID_LayerID = segInfos1[0].LayerID;
                                level.Add(mainSeg2);
                            }

                        }
                    }
                    #endregion

                    //最后掉面层构件的set，保证是最新的构件
                    level.Set(a => { }, true);
                }
            }

            //雨蓬梁
            var i3 = _mRcBeam.FrameBeam1.Where(a => a.CntBeamPartID > 0).ToList();
            // Third pass: every FrameBeam1 segment with a positive CntBeamPartID becomes its own
            // segment, whatever its CntBeamID.
            if (i3.Any())
            {
                foreach (SegInfo frameMainBeam in i3)
                {
                    STSegment out_m = BeamOutput(frameMainBeam);
                    // Uses the same layer fallback as the first pass.
                    out_m.SID_LayerID = (frameMainBeam.LayerID > 0) ? frameMainBeam.LayerID :
                        ((_mRcBeam.FrameBeam1.Count > 0) ? _mRcBeam.FrameBeam1.First().LayerID : 0);

                    LayerRelation lr0 = layerRs[out_m.SID_LayerID];
                    STLevel level = document.FloorRefuge.Components.First(a => a.SID == lr0.MLevelID) as STLevel;
                    level.Add(out_m);

                    // Attached pieces belong to another beam and have a CntBeamPartID equal to
                    // this segment's CntBeamID.
                    List<SegInfo> seginfos = _mRcBeam.FrameBeam1.Where(a => a.CntBeamID != _mRcBeam.CntBeamMain.ID
                    && a.CntBeamPartID == frameMainBeam.CntBeamID).OrderBy(a => a.PosInCB).ToList();
                    if (seginfos.Any())
                    {
                        foreach (SegInfo seginfo in seginfos)
                        {
                            STSegment seg = BeamOutput(seginfo);
                            SegmentCombin(out_m, seg);
                        }
                    }
                }
            }
        }



        /// <summary>
        /// 梁分解
        /// </summary>
        /// <param name="seg"></param>
        /// <param name="segToCombin"></param>
        /// <returns></returns>
        public STSegment SegmentCombin(STSegment seg, STSegment segToCombin)
        {
            // Runs only when exactly one of the two segments reports a start point.
            if ((seg.IfHasPoint(true) && !segToCombin.IfHasPoint(true)) ||
                (!seg.IfHasPoint(true) && segToCombin.IfHasPoint(true)))
            {
                STPoint segPt0;
                STPoint mySegPt0;
                if (seg.GetPoint(true, out segPt0) && segToCombin.GetPoint(true, out mySegPt0))
                {
                    // Only X and Y are compared, so points that differ only in Z count as equal.
                    // When they differ, the piece to attach is replaced by a reversed copy of seg.
                    if (segPt0.X != mySegPt0.X || segPt0.Y != mySegPt0.Y)
                    {
                        segToCombin = CreateWrapper(seg);
                    }
                }
            }
            // Same test for end points. It sees the wrapper when the start test has already
            // replaced segToCombin.
            if ((seg.IfHasPoint(false) && !segToCombin.IfHasPoint(false)) ||
             (!seg.IfHasPoint(false) && segToCombin.IfHasPoint(false)))
            {
                STPoint segPt0;
                STPoint mySegPt0;
                if (seg.GetPoint(false, out segPt0) && segToCombin.GetPoint(false, out mySegPt0))
                {
                    if (segPt0.X != mySegPt0.X || segPt0.Y != mySegPt0.Y)
                    {
                        segToCombin = CreateWrapper(seg);
                    }
                }
            }
            // seg's end is linked to the chosen segment and seg itself is returned, so the
            // caller's object is changed in place.
            seg.SetPoint(false, segToCombin);
            return seg;
        }

        /// <summary>
        /// 构件拆分转换器
        /// </summary>
        /// <returns></returns>
        internal static STSegment CreateWrapper(STSegment seg)
        {
            // The wrapper is a plain STSegment named after seg with A appended; for example, B1
            // gives B1A.
            STSegment segWrapper = new STSegment() { Name = seg.Name + "A" };

            STPoint point;
            // Start and end are swapped: when seg runs from P to Q, the wrapper runs from Q to P.
            // An end that seg lacks leaves the matching wrapper end unset.
            if (seg.GetPoint(true, out point))
            {
                segWrapper.SetPoint(false, point);
            }
            if (seg.GetPoint(false, out point))
            {
                segWrapper.SetPoint(true, point);
            }

            // seg's start now refers to the wrapper. SegmentCombin then links the returned wrapper
            // at seg's end.
            seg.SetPoint(true, segWrapper);

            return segWrapper;
        }
        /// <summary>
        /// 转换梁的数据
        /// </summary>
        /// <param name="seg"></param>
        /// <returns></returns>
        private STBeamCRectROut BeamOutput(SegInfo seg)
        {
            // Both edge distances and AppearanceSmooth come from ARigidApperance. Name starts
            // empty, and SnapPoint takes SegSite.
            return new STBeamCRectROut()
            {
                SID = seg.SID,
                Name = "",
                SnapPoint = seg.SegSite,
                Height = seg.SizeH,
                Layer = seg.LayerID,
                Width = seg.SizeB,
                EdgeDistanceBottom = seg.ARigidApperance,
                EdgeDistanceTop = seg.ARigidApperance,
                Beam = new NegBeam()
                {
                    AppearanceSmooth = seg.ARigidApperance,//编辑时视觉影响
                    SectionSmooth = seg.ArigidSect,//编辑时截面影响
                    StretchTop = seg.StretchTop,
                    StretchBottom = seg.StretchBottom,
                    StretchLength = seg.StretchLength,                   
                    EnableStretch = seg.EnStRigidLink                  
                }

            };
        }


        /// <summary>
        /// 通过梁的名称查找梁的类型，如果找到则返回该类型否则返回空值。
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public STType GetBeamType(string name)
        {
            return null;
        }

        /// <summary>
        /// 更新构件的名称
        /// </summary>
        /// <param name="com"></param>
        /// <param name="type"></param>
        /// <param name="key"></param>
        public void UpdateName(STComponent com, string type, int key)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(type);
        }
    }
}
