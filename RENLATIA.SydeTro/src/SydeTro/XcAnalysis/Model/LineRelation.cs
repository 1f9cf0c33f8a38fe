/*
 * Relates one analysis line, given as a LongBase curve between two PointRelation ends, to the
 * floor edges or model object along it, and works out the part that remains in StartDist and
 * EndDist. Setting ModelObject or calling Add runs HandleFloorEdge. That method projects floor
 * edges onto the line to build ranges, filters them by floor tag or, for a model object, by the
 * current layer's elevation band, and merges narrow ranges. It stores -1 in both fields when
 * nothing remains. Owner is the ULineRelation group holding the line; AnStdLayer regroups lines
 * whose Owner is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Longitudinal;

using static RENLATIA.SydeTro.STFloor;

namespace RENLATIA.SydeTro.XcAnalysis.Model
{
    public class LineRelation
    {
        /// <summary>
        /// One range along the line, in the units of HandleFloorEdge's projections, with edges in
        /// two lists; within HandleFloorEdge only the first boundary edge goes into lstSTLoor1, and
        /// every later edge goes into lstSTLoor2.
        /// </summary>
        private class STFloorEdgeInfo
        {
            public double start;
            public double end;
            public List<STFloorEdge> lstSTLoor1;
            public List<STFloorEdge> lstSTLoor2;


            public STFloorEdgeInfo()
            {
                lstSTLoor1 = new List<STFloorEdge>();
                lstSTLoor2 = new List<STFloorEdge>();

            }

            public STFloorEdgeInfo(double p_obj, double p_obj2)
            {
                start = p_obj;
                end = p_obj2;

                lstSTLoor1 = new List<STFloorEdge>();
                lstSTLoor2 = new List<STFloorEdge>();
            }

            /// <summary>
            /// Null edges are ignored; bln picks lstSTLoor1 when true and lstSTLoor2 otherwise.
            /// </summary>
            public void Add(STFloorEdge p_obj, bool bln)
            {
                if (p_obj == null)
                {
                    return;
                }
                if (bln)
                {
                    lstSTLoor1.Add(p_obj);
                }
                else
                {
                    lstSTLoor2.Add(p_obj);
                }
            }

            /// <summary>
            /// Copies only start and end; the new range has empty edge lists.
            /// </summary>
            public STFloorEdgeInfo CopyRange()
            {
                return new STFloorEdgeInfo(start, end);
            }
        }
        private AnalysisDocument analysisDocument;
        private STModelObject stObj;

        public ULineRelation Owner { get; set; }

        public double StartDist { get; set; }

        public double EndDist { get; set; }

        public LongBase curve { get; set; }

        /// <summary>
        /// Starts empty; it is replaced by a floor's Boundary when an STFloor is assigned to
        /// ModelObject, and Add appends to it.
        /// </summary>
        private List<STFloorEdge> lstSTFloorEdge = new List<STFloorEdge>();

        public bool IsArc { get; set; }

        public PointRelation StartPoint
        {
            get;
            set;

        }

        public PointRelation EndPoint
        {
            get;
            set;

        }

        public STModelObject ModelObject
        {
            get
            {
                return stObj;
            }
            // An STFloor is not stored: its Boundary becomes the edge list and ModelObject then
            // reads null. Any other value, null included, is stored, and the ranges are recomputed
            // either way.
            set
            {
                stObj = null;
                if (value is STFloor)
                {
                    lstSTFloorEdge = ((STFloor)value).Boundary;
                }
                else
                {
                    stObj = value;
                }
                HandleFloorEdge();
            }
        }

        public double DistY { get; set; }

        public double DistZ { get; set; }

        public double OffsetY { get; set; }

        public double OffsetZ { get; set; }

        /// <summary>
        /// Sets only the curve and the document; StartDist and EndDist stay 0 until ModelObject is
        /// set or Add is called.
        /// </summary>
        public LineRelation(LongBase curve, AnalysisDocument doc)
        {
            Set(curve);
            analysisDocument = doc;
        }

        public void Set(LongBase curve)
        {
            this.curve = curve;
        }

        public override string ToString()
        {
            return String.Format("({0},{1})", StartPoint.ToString(), EndPoint.ToString());
        }

        /// <summary>
        /// Edges parallel to this line are skipped. Otherwise the edge is appended, and assigning
        /// null to ModelObject clears any model object and reruns HandleFloorEdge.
        /// </summary>
        public void Add(STFloorEdge edge)
        {
            if (edge.Line.curve.DirWire().IsParallelTo(this.curve.DirWire()))
            {
                return;
            }
            lstSTFloorEdge.Add(edge);
            this.ModelObject = null;
        }

        public void HandleFloorEdge()
        {

            List<STFloorEdgeInfo> lstInfo = new List<STFloorEdgeInfo>();
            {
                // With a model object the work starts from one empty range 0..0; without one and
                // with no edges the method returns at once, leaving StartDist and EndDist as they
                // were.
                if (ModelObject != null)
                {
                    lstInfo.Add(new STFloorEdgeInfo());
                }
                else
                {
                    if (lstSTFloorEdge == null || lstSTFloorEdge.Count == 0)
                    {
                        return;
                    }
                    var p = this.curve.StPoint;
                    var p_obj = this.curve.EdPoint;
                    var vec = p_obj - p;
                    {
                        {

                            double start = vec.Dot(lstSTFloorEdge[0].Line.curve.StPoint - p);
                            double end = vec.Dot(lstSTFloorEdge[0].Line.curve.EdPoint - p);
                            var info = new STFloorEdgeInfo(Math.Min(start, end), Math.Max(end, start));
                            info.Add(lstSTFloorEdge[0], true);
                            lstInfo.Add(info);
                        }
                        // Each later edge i is tested against a snapshot of the ranges, so ranges
                        // appended in this pass are first seen at edge i + 1.
                        for (int i = 1; i < lstSTFloorEdge.Count; ++i)
                        {
                            var p_obj1 = lstSTFloorEdge[i - 1];
                            var p_obj2 = lstSTFloorEdge[i];
                            double d = vec.Dot(lstSTFloorEdge[i].Line.curve.StPoint - p);
                            foreach (var obj1 in lstInfo.ToList())
                            {
                                var obj = obj1;
                                // The range is reset to the projection of edge i - 1 and stretched
                                // to reach d, the projection of edge i's start. If the stretched
                                // end lies within DTOL of d, edge i joins the range; otherwise a
                                // new range spanning edge i is appended.
                                obj1.start = vec.Dot(p_obj1.Line.curve.StPoint - p);
                                obj1.end = vec.Dot(p_obj1.Line.curve.EdPoint - p);
                                obj.start = Math.Min(d, obj.start);
                                obj.end = Math.Max(d, obj.end);
                                var info = obj.CopyRange();
                                if (Math.Abs(obj.end - d) < GeTol.DTOL)
                                {
                                    obj.end = d;
                                    obj.Add(p_obj2, false);
                                }
                                else
                                {
                                    obj.end = d;
                                    double start = vec.Dot(p_obj2.Line.curve.StPoint - p);
                                    double end = vec.Dot(p_obj2.Line.curve.EdPoint - p);
                                    info.start = Math.Min(start, end);
                                    info.end = Math.Max(end, start);
                                    info.Add(p_obj2, false);
                                    lstInfo.Add(info);
                                }
                            }
                        }
                    }
                }

            }

            {
                var lst = new List<STFloorEdgeInfo>();
                foreach (var info in lstInfo)
                {
                    // A range missing edges in either list is kept as it is when there is no model
                    // object; with a model object it is kept only if it overlaps the current
                    // layer's band.
                    if (info.lstSTLoor1.Count == 0 || info.lstSTLoor2.Count == 0)
                    {
                        if (stObj == null)
                        {
                            lst.Add(info);
                        }
                        else
                        {
                            // A model object with no entry for the current layer drops the range.
                            LayerRelation layer = stObj[analysisDocument.CurrentLayer];
                            if (layer == null)
                            {
                                continue;
                            }
                            {
                                // z is the Z component of the line's direction; lines within DTOL
                                // of horizontal drop the range.
                                double z = this.curve.DirWire().Dot(GeDirection3d.kZAxis);
                                if (Math.Abs(z) < GeTol.DTOL)
                                {
                                    continue;
                                }

                                // The range is mapped to elevations, trimmed to the layer's
                                // Elevation..ElevationTop, mapped back and added to the range.
                                // With z 1, CurrentLayerElev 0, ElementLength 2, range 0..3 and
                                // layer 0..3, start is 2 × 0.5 = 1 and end is 2 × 2.5 = 5, clamped
                                // to 3. In element units these are 0.5 and 1.5, so the range
                                // becomes min(0, 0.5) = 0 to max(0, 3 + 1.5) = 4.5.
                                double start = analysisDocument.CurrentLayerElev * z + stObj.ElementLength * (info.start + 0.5) * z;
                                double end = analysisDocument.CurrentLayerElev * z + stObj.ElementLength * (info.end - 0.5) * z;
                                // For downward lines the two values are swapped before the band
                                // test and swapped back after mapping.
                                if (z < 0)
                                {
                                    double nTmp = start;
                                    start = end;
                                    end = nTmp;
                                }

                                if (start > layer.ElevationTop - GeTol.DTOL || end < layer.Elevation)
                                {
                                    continue;
                                }
                                if (start < layer.Elevation)
                                {
                                    start = layer.Elevation;
                                }
                                if (end > layer.ElevationTop)
                                {
                                    end = layer.ElevationTop;
                                }

                                start = (start - analysisDocument.CurrentLayerElev) / z;
                                end = (end - analysisDocument.CurrentLayerElev) / z;
                                if (z < 0)
                                {
                                    double nTmp = start;
                                    start = end;
                                    end = nTmp;
                                }

                                start /= stObj.ElementLength;
                                end /= stObj.ElementLength;
                                double d = 0;
                                info.start = Math.Min(d, info.start + start);
                                info.end = Math.Max(d, info.end + end);
                                lst.Add(info);

                            }
                        }
                        continue;
                    }


                    // A range with edges in both lists is dropped only if each list has an edge
                    // tagged 1 whose index passes the bounds checks against start and end; failing
                    // either search keeps it.
                    bool bln = false;
                    for (int i = 0; i < info.lstSTLoor1.Count; ++i)
                    {
                        if (info.lstSTLoor1[i].STFloorTag != 1)
                        {
                            continue;
                        }
                        if (info.start + (i - GeTol.DTOL) < 0)
                        {
                            continue;
                        }
                        if (info.end + 2 * GeTol.DTOL < i)
                        {
                            continue;
                        }
                        bln = true;
                        break;
                    }
                    if (!bln)
                    {
                        lst.Add(info);
                        continue;

                    }
                    bln = false;
                    for (int i = 0; i < info.lstSTLoor2.Count; ++i)
                    {
                        if (info.lstSTLoor2[i].STFloorTag != 1)
                        {
                            continue;
                        }
                        if (info.start + (i + 1 - GeTol.DTOL) < 0)
                        {
                            continue;
                        }
                        if (info.end + GeTol.DTOL < i + 1)
                        {
                            continue;
                        }
                        bln = true;
                        break;
                    }
                    if (!bln)
                    {
                        lst.Add(info);
                        continue;
                    }
                }
                // lstInfo is rebuilt from the ranges kept above.
                lstInfo.Clear();
                if (lst.Count > 0)
                {
                    // The last kept range ends DTOL earlier. A range is left out when some already
                    // rebuilt range p gives both info.start - p.end and p.start - info.end above 1
                    // - DTOL.
                    lst[lst.Count - 1].end -= GeTol.DTOL;
                    foreach (var info in lst)
                    {
                        if (lstInfo.FindIndex((p) =>
                        {
                            return 1 - GeTol.DTOL < info.start - p.end && 1 - GeTol.DTOL < p.start - info.end;
                        }) == -1)
                        {
                            lstInfo.Add(info);
                        }
                    }
                }
            }
            int i1 = 0;
            int l = -1;
            // Walks lstInfo from the front, l being the range last kept. Ranges no wider than
            // 2*DTOL are merged into the entry at index l and removed.
            while (i1 < lstInfo.Count)
            {
                var p_obj = lstInfo[i1];
                // A narrow range at index 0 is kept anyway, since l is still -1.
                if (p_obj.end - p_obj.start - 2 * GeTol.DTOL <= 0 && l >= 0)
                {
                    lstInfo[l].start = Math.Min(p_obj.start, lstInfo[l].start);
                    lstInfo[l].end = Math.Max(p_obj.end, lstInfo[l].end);
                    lstInfo.RemoveAt(i1);
                }
                else
                {
                    l = i1++;
                }
            }

            ++l;
            int idx = 0;
            int j = 0;
            for (int m = l; m < lstInfo.Count; ++m)
            {
                var p_obj = lstInfo[m];
                for (; idx < lstInfo.Count; ++idx)
                {
                    var p_obj1 = lstInfo[idx];
                    if (p_obj.start <= 0)
                    {
                        j = idx;
                        break;
                    }
                    if (p_obj1.start <= p_obj.start && p_obj.start <= p_obj1.end + 2 * GeTol.DTOL)
                    {
                        j = idx + 1;
                        continue;
                    }
                }
            }

            for (int m = l; m < lstInfo.Count; ++m)
            {
                lstInfo.RemoveAt(l);
                lstInfo[j].start = Math.Min(lstInfo[j].start, lstInfo[m].start);
                lstInfo[j].end = Math.Max(lstInfo[j].end, lstInfo[m].end);
            }
            if (lstInfo.Count == 0)
            {
                // -1 in both fields marks that nothing of the line remains.
                this.StartDist = this.EndDist = -1;
                return;
            }
            this.StartDist = lstInfo[0].start;
            this.EndDist = lstInfo[0].end;
            // For upward lines, leading ranges whose start exceeds their end by more than DTOL are
            // dropped. The result then runs from the first remaining start to the last end, or is
            // -1 if none remain.
            if (this.curve.DirWire().Dot(GeDirection3d.kZAxis) > 0)
            {
                while (this.StartDist - this.EndDist > GeTol.DTOL && lstInfo.Count > 0)
                {
                    lstInfo.RemoveAt(0);
                    if (lstInfo.Count > 0)
                    {
                        this.StartDist = lstInfo[0].start;
                        this.EndDist = lstInfo[0].end;
                    }

                }
                if (lstInfo.Count > 0)
                {
                    this.StartDist = lstInfo[0].start;
                    this.EndDist = lstInfo[lstInfo.Count - 1].end;
                }
                else
                {
                    StartDist = EndDist = -1;
                }

            }
            else
            {
                // Otherwise EndDist keeps the first range's end, and StartDist moves back through
                // later ranges whose end lies within DTOL of it. At the first range that does not,
                // that range is removed and the method returns.
                for (int k = 1; k < lstInfo.Count; ++k)
                {
                    var obj = lstInfo[k];

                    if (Math.Abs(this.StartDist - obj.end) < GeTol.DTOL)
                    {
                        this.StartDist = obj.start;
                        continue;
                    }
                    lstInfo.RemoveAt(k);
                    return;
                }
            }
        }

    }
}
