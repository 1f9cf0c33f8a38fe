/*
 * Keeps a run of analysis lines that share one horizontal normal, holding them in order along with
 * the offsets used to sort runs against each other. The constructor wraps the given curve in the
 * first line. It derives the normal through GetNormalDir, and it subscribes to the curve's
 * equal-count collection so that later curves join the run and the document area is rebuilt.
 * AdjustLine re-sorts the run after lines are added, then realigns XDirection and recomputes the
 * normal and offsets from ZTol and YTol, which are set at construction. ObtainBound trims the run
 * against storey distances. The private Compare orders lines for both Sort and AdjustLine.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Longitudinal;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.SydeTro.XcAnalysis.Model
{
    /// <summary>
    /// A run of collinear analysis lines sharing a normal. Its offsets YDist and ZDist order the
    /// groups.
    /// </summary>
    public class ULineRelation
    {
        /// <summary>
        /// Handed to every LineRelation this run creates and used for NewArea. When it is null,
        /// ObtainBound returns at once and NewArea is not called.
        /// </summary>
        private AnalysisDocument _AnalysisDocument;

        /// <summary>
        /// Lines hands out this same list, so callers add to it and remove from it in place. Once
        /// any constructor call finishes it is non-null, though it may be empty.
        /// </summary>
        private List<LineRelation> _Lines;

        private GeDirection3d _XDirection;
        private GeDirection3d _Normal;
        /// <summary>
        /// Starts as the start z (or a negated z) from the constructor. AdjustLine overwrites it
        /// with summed x extents whenever ZTol is nonzero.
        /// </summary>
        private double _ZDist;

        private double _YDist;

        /// <summary>
        /// Absolute value of DTOL.
        /// </summary>
        public static double TolDist
        {
            get
            {
                double objRet = GeTol.DTOL;
                objRet = Math.Abs(objRet);
                return objRet;
            }
        }

        public List<LineRelation> Lines
        {
            get
            {
                return _Lines;
            }
        }

        public GeDirection3d Normal
        {
            get
            {
                return _Normal;
            }
        }

        public GeDirection3d XDirection
        {
            get
            {
                return _XDirection;
            }
        }

        public double ZDist
        {
            get
            {
                return _ZDist;
            }

        }

        public double YDist
        {
            get
            {
                return _YDist;
            }
        }

        /// <summary>
        /// Nonzero only for lines running mostly along local x, where it holds the start z. A zero
        /// value makes AdjustLine skip its ZDist block. It has a public setter, so callers can
        /// switch that block on or off.
        /// </summary>
        public double ZTol
        {
            get;
            set;
        }

        public double YTol
        {
            get;
            set;
        }

        public bool IsArc { get; set; }

        /// <summary>
        /// A null curve gives an empty group with a zero normal. The sort and later AdjustLine
        /// calls expect at least one line.
        /// </summary>
        public ULineRelation(LongBase curve, AnalysisDocument anDoc)
        {
            _AnalysisDocument = anDoc;
            _Lines = new List<LineRelation>();

            // A null curve also skips the event subscription and the sort. Such a run never gains
            // lines from an equal-count change.
            if (curve == null)
            {
                return;
            }
            {
                var line = new LineRelation(curve, _AnalysisDocument);
                IsArc = false;
                _Normal = GetNormalDir(curve.DirWire());
                _XDirection = curve.DirWire();
                GeDirection3d obj = XDirection;
                // The components are compared in the local coordinate system, not the document's.
                obj.PreMultiplyByInverseOf(Matrix3d.kCoordinateSystem);

                // Lines running mostly along local x store their z and y offsets, keeping the
                // start values as ZTol and YTol. Other lines store the start point and zero
                // tolerances.
                if (Math.Abs(obj.x) - Math.Max(Math.Abs(obj.y), Math.Abs(obj.z)) > GeTol.DTOL &&
                   Math.Abs(obj.x) > Math.Max(Math.Abs(obj.y), Math.Abs(obj.z)))
                {
                    // The branch needs x to exceed both y and z by more than DTOL. For example,
                    // local (0.8, 0.6, 0) qualifies by 0.2. For a local direction (1,0,0) starting
                    // at z 3, ZDist is 3. For (-1,0,0) ending at z 2, it is -2. YDist is the start
                    // y negated.
                    _ZDist = obj.x > 0 ? line.curve.StPoint[0].Point.z : -line.curve.EdPoint[0].Point.z;
                    _YDist = -line.curve.StPoint[0].Point.y;
                    ZTol = line.curve.StPoint[0].Point.z;
                    YTol = line.curve.StPoint[0].Point.y;
                }
                else
                {
                    _ZDist = line.curve.StPoint[0].Point.z;
                    _YDist = line.curve.StPoint[0].Point.y;
                    ZTol = 0;
                    YTol = 0;
                }
                // The first line joins the run only after its offsets and tolerances have been
                // read.
                _Lines.Add(line);
            }
            // When the curve's equal-count set changes, curves not yet in the group are added and
            // the document area is rebuilt.
            curve.EqualCountCollection.ItemChanged += (p_obj2, bln) =>
            {
                // Membership is tested by curve reference through Find, so repeated events add no
                // second line for the same curve. Lines added here are appended and not re-sorted.
                foreach (var p in (List<LongBase>)p_obj2)
                {
                    if (!Find(p).Exists((p_obj) => { return p_obj.curve == p; }))
                    {
                        _Lines.Add(new LineRelation(p, _AnalysisDocument));
                    }
                }
                if (this._AnalysisDocument != null)
                {
                    // Called after every event, even when no curve was added.
                    this._AnalysisDocument.NewArea();
                }
            };
            Sort();
        }

        /// <summary>
        /// Horizontal normal for a direction. A vertical direction gives the local Y axis.
        /// </summary>
        public static GeDirection3d GetNormalDir(GeDirection3d dir)
        {
            GeDirection3d objRet;
            GeDirection3d obj = dir;
            {
                // Any x or y component beyond DTOL in local coordinates counts as non-vertical.
                obj.PreMultiplyByInverseOf(Matrix3d.kCoordinateSystem);
                if (Math.Abs(obj.x) - GeTol.DTOL > 0 ||
                   Math.Abs(obj.y) - GeTol.DTOL > 0)
                {
                    objRet = obj;
                    Matrix3d Xform = Matrix3d.kIdentity;
                    // The transform is built from the kXToZInvert quaternion and then transposed.
                    // For the rotation a quaternion gives, transposing yields the inverse
                    // rotation.
                    Xform.MatrixMultiply(new Matrix3d(ref Quaternion.kXToZInvert));
                    Xform.Transpose();
                    objRet.TransformBy(Xform);
                    // Zeroes z to keep the normal horizontal. A zero-length result falls back to Y
                    // so that normalising does not divide by zero.
                    objRet.z = 0;
                    if (objRet.Length2D() < GeTol.DTOL)
                    {
                        objRet = Vector3d.YAxis;
                    }
                    objRet.Normalize();
                    // The horizontal result is mapped back from local to document coordinates.
                    objRet.PostMultiplyBy(Matrix3d.kCoordinateSystem);

                }
                else
                {
                    // For example, a local direction (0,0,1) yields the local Y axis expressed in
                    // document coordinates.
                    objRet = Matrix3d.kCoordinateSystem.PostMultiplyBy(Vector3d.YAxis);
                }
            }
            return objRet;
        }

        public void Sort()
        {
            // Only orders the lines. Unlike AdjustLine, it leaves XDirection, Normal and the
            // offsets unchanged.
            _Lines.Sort(Compare);
        }

        /// <summary>
        /// Sorts the lines and aligns XDirection with the first one. When ZTol or YTol is nonzero,
        /// it flips the normal to match and sums the x or y extents of all lines into ZDist or
        /// YDist.
        /// </summary>
        public void AdjustLine()
        {
            {
                var lsts = _Lines;

                // The sort comes first so that lsts[0] is the line XDirection gets aligned to.
                lsts.Sort(Compare)
                ;
                {
                    Vector3d vect1 = lsts[0].curve.DirWire();
                    vect1.PreMultiplyByInverseOf(Matrix3d.kCoordinateSystem);
                    Vector3d obj = XDirection;
                    obj.PreMultiplyByInverseOf(Matrix3d.kCoordinateSystem);
                    // For example, if the first line runs against XDirection, the dot product is
                    // negative and XDirection is negated.
                    if (obj.Dot(vect1) < 0)
                    {
                        _XDirection.Set(_XDirection * (-1));
                    }
                }
            }

            {
                // tol1 keeps the sign of ZTol, and tol becomes its magnitude. A ZTol within DTOL
                // of zero skips the whole block, leaving ZDist as the constructor set it.
                double tol = ZTol;
                double tol1 = tol;
                tol = Math.Abs(tol);
                if (tol - GeTol.DTOL > 0)
                {
                    if (!_Lines[0].curve.StPoint.Equals(_Lines[0].curve.EdPoint))
                    {
                        // Index 0 is the x component of start minus end. For example, start
                        // (0,0,3) and end (5,0,3) give -5.
                        tol = new Vector3d(_Lines[0].curve.StPoint.AsVector() - _Lines[0].curve.EdPoint.AsVector())[0];
                        if (Math.Abs(tol) - GeTol.DTOL > 0)
                        {
                            Vector3d vect = new Vector3d(_Lines[0].curve.StPoint.AsVector() - _Lines[0].curve.EdPoint.AsVector());
                            vect.PreMultiplyByInverseOf(Matrix3d.kCoordinateSystem);
                            // Continuing the example, ZTol 3 times a local x of -5 is negative, so
                            // the normal and XDirection both flip.
                            if (tol1 * vect.Dot(Vector3d.XAxis) < 0)
                            {
                                _Normal.Set(_Normal.Opposite());
                                _XDirection.Set(_XDirection.Opposite());

                            }
                        }
                    }
                    _ZDist = 0;
                    for (int i = 0; i < _Lines.Count; ++i)
                    {
                        var line = _Lines[i];
                        _ZDist += new Vector3d(line.curve.StPoint.AsVector() - line.curve.EdPoint.AsVector())[0];
                    }
                }

            }

            {
                // This mirrors the ZTol block using the y component and the local Y axis. When
                // both blocks flip, the two flips cancel.
                double tol = YTol;
                double tol1 = tol;
                tol = Math.Abs(tol);
                if (tol - GeTol.DTOL > 0)
                {
                    if (!_Lines[0].curve.StPoint.Equals(_Lines[0].curve.EdPoint))
                    {
                        tol = new Vector3d(_Lines[0].curve.StPoint.AsVector() - _Lines[0].curve.EdPoint.AsVector())[1];
                        if (Math.Abs(tol) - GeTol.DTOL > 0)
                        {
                            Vector3d vect = new Vector3d(_Lines[0].curve.StPoint.AsVector() - _Lines[0].curve.EdPoint.AsVector());
                            vect.PreMultiplyByInverseOf(Matrix3d.kCoordinateSystem);
                            if (tol1 * vect.Dot(Vector3d.YAxis) < 0)
                            {
                                _Normal.Set(_Normal.Opposite());
                                _XDirection.Set(_XDirection.Opposite());

                            }
                        }
                    }
                    // For example, lines running 0→2 and 2→6 on y give a YDist of -2 + -4 = -6.
                    _YDist = 0;
                    for (int i = 0; i < _Lines.Count; ++i)
                    {
                        var line = _Lines[i];
                        _YDist += new Vector3d(line.curve.StPoint.AsVector() - line.curve.EdPoint.AsVector())[1];

                    }
                }
            }
        }

        /// <summary>
        /// Trims the run to lines present in the current storey. It drops leading and trailing
        /// lines with inverted distances, and flips the end lines so the run points from smaller x
        /// to larger.
        /// </summary>
        public void ObtainBound()
        {
            if (_AnalysisDocument == null)
            {
                return;
            }
            foreach (var item in _Lines)
            {
                // The first line serves only as the reference. Work happens on the first other
                // line that the loop reaches.
                if (item != _Lines[0])
                {
                    Point p_Point = item.curve.StPoint;
                    GePoint3d objRet = new GePoint3d(p_Point.X, p_Point.Y, p_Point.Z);
                    // From here on p_Point holds the end point. The later branches that build
                    // points from p_Point use this end, not the start.
                    p_Point = item.curve.EdPoint;
                    var p_obj = new GePoint3d(p_Point.X, p_Point.Y, p_Point.Z);
                    // After this swap, objRet is the lower-z end and p_obj the higher one.
                    if(item.curve.StPoint.Point.z> item.curve.EdPoint.Point.z)
                    {
                        objRet = p_obj;
                        p_obj = item.curve.StPoint;
                    }
                    // If this line starts where the run ends, the reference vector runs from this
                    // line's end to the run's first start.
                    if (item.curve.StPoint == _Lines[_Lines.Count - 1].curve.EdPoint)
                    {
                         objRet = new GePoint3d(p_Point.X, p_Point.Y, p_Point.Z);
                        p_obj = _Lines[0].curve.StPoint;
                    }
                    
                    else if (item.curve.StPoint != _Lines[0].curve.StPoint)
                    {
                        if (item.curve.EdPoint == _Lines[0].curve.StPoint)
                        {
                            objRet = _Lines[_Lines.Count - 1].curve.EdPoint;
                            p_obj = _Lines[0].curve.StPoint;
                        }
                        else if (item.curve.EdPoint == _Lines[_Lines.Count - 1].curve.EdPoint)
                        {
                            objRet = _Lines[_Lines.Count - 1].curve.EdPoint;
                            p_obj = new GePoint3d(p_Point.X, p_Point.Y, p_Point.Z);
                        }
                    }

                    // vect is read only by the direction fixes at the end.
                    Vector3d vect = new Vector3d(objRet.AsVector() - p_obj.AsVector());
                    // Recomputes the distances of the first line and this line before they are
                    // read below.
                    _Lines[0].HandleFloorEdge();
                    item.HandleFloorEdge();
                     double dist_0 = _Lines[0].StartDist;
                     double dist_k1 = _Lines[0].EndDist;

                     // For example, a front line with StartDist 5 and EndDist 2 is removed, and
                     // the next line is tested. Only the first line and item were refreshed by
                     // HandleFloorEdge, so later lines are read with their stored distances.
                     while (dist_0 - dist_k1 > GeTol.DTOL && _Lines.Count > 0) //删除起点层中不存在的点
                     { 
                         _Lines.RemoveAt(0);
                         if (_Lines.Count > 0)
                         {
                             dist_0 = _Lines[0].StartDist;
                             dist_k1 = _Lines[0].EndDist;
                         }
                     }

                     if (_Lines.Count > 0)
                     {
                         _Lines[0].StartDist = dist_0;
                         _Lines[0].EndDist = dist_k1;
                     }
                    // An emptied run returns before the tail trim and the direction fixes.
                    if (_Lines.Count == 0)
                    {
                        return;
                    }

                    // Falls back to the first line's values when the last line is absent (-1).
                    double dist_n = (_Lines[_Lines.Count - 1].StartDist > -GeTol.DTOL) ? _Lines[_Lines.Count - 1].StartDist : _Lines[0].StartDist;
                    double dist_k = (_Lines[_Lines.Count - 1].EndDist > -GeTol.DTOL) ? _Lines[_Lines.Count - 1].EndDist : _Lines[0].EndDist;
                    // For example, a last line with StartDist 7 and EndDist 4 is dropped, and the
                    // new last line is tested.
                    while (dist_n - dist_k > GeTol.DTOL && _Lines.Count > 0)
                    {
                        _Lines.RemoveAt(_Lines.Count - 1);
                        if (_Lines.Count > 0)
                        {
                            dist_n = (_Lines[_Lines.Count - 1].StartDist > -GeTol.DTOL) ? _Lines[_Lines.Count - 1].StartDist : _Lines[0].StartDist;
                            dist_k = (_Lines[_Lines.Count - 1].EndDist > -GeTol.DTOL) ? _Lines[_Lines.Count - 1].EndDist : _Lines[0].EndDist;
                        }
                    }
                    if (_Lines.Count > 0)
                    { 
                        // If the last line had -1 distances, the first line's values are written
                        // into it here.
                        _Lines[_Lines.Count - 1].StartDist = dist_n;
                        _Lines[_Lines.Count - 1].EndDist = dist_k;
                    }
                    #region 以下都是调整线的方向,使其从x轴的小值指向大值
                    if (_Lines.Count > 0 &&  _Lines[0].StartDist < -GeTol.DTOL)
                    {
                        Vector3d vect1 = new Vector3d(vect);
                        vect1.PreMultiplyByInverseOf(Matrix3d.kCoordinateSystem);
                        Vector3d vect2 = _Lines[0].curve.DirWire();
                        vect2.PreMultiplyByInverseOf(Matrix3d.kCoordinateSystem);
                        // The first line is reversed when its dot products with vect1.Normal and
                        // with XDirection have opposite signs. The last line, below, is reversed
                        // when they share a sign.
                        if (vect2.Dot(vect1.Normal) * vect2.Dot(this._XDirection) < 0)
                        {
                            _Lines[0].curve.ReverseCurve();
                        }
                    }

                    // The last line is also tested on its StartDist, not its EndDist.
                    if (_Lines.Count > 0 && _Lines[_Lines.Count - 1].StartDist < -GeTol.DTOL)
                    {
                        Vector3d vect1 = new Vector3d(vect);
                        vect1.PreMultiplyByInverseOf(Matrix3d.kCoordinateSystem);
                        Vector3d vect2 = _Lines[_Lines.Count - 1].curve.DirWire();
                        vect2.PreMultiplyByInverseOf(Matrix3d.kCoordinateSystem);
                        if (vect2.Dot(vect1.Normal) * vect2.Dot(this._XDirection) > 0)
                        {
                            _Lines[_Lines.Count - 1].curve.ReverseCurve();
                        }
                    }
                    #endregion
                    // Returns after handling the first non-first line, so only one line drives the
                    // trimming.
                    return;
                }
            }
        }

        /// <summary>
        /// Orders lines by SumNorm within DTOL, then by the id of the start point. When the start
        /// points are equal, the line running further along XDirection sorts first, so opposite or
        /// perpendicular directions sort after.
        /// </summary>
        private int Compare(LineRelation p_obj, LineRelation other)
        {
            const double tol = GeTol.DTOL;
            if ((p_obj.curve.SumNorm - other.curve.SumNorm) > tol ||
               (p_obj.curve.SumNorm - other.curve.SumNorm) < -tol)
            {
                // SumNorm differences within DTOL fall through to the start-point test.
                return p_obj.curve.SumNorm > other.curve.SumNorm ? 1 : -1;
            }
            if (p_obj.curve.StPoint != other.curve.StPoint)
            {
                // For example, start ids 4 and 9 give -5, so the line starting at point 4 sorts
                // first.
                return p_obj.curve.StPoint[0].Id - other.curve.StPoint[0].Id;
            }
            // The arguments are swapped so that the larger dot product sorts first. For example, a
            // dot of 1 sorts before a dot of -1.
            return other.curve.DirWire().Dot(_XDirection).CompareTo(p_obj.curve.DirWire().Dot(_XDirection));
        }
        private double Precision()
        {
            return GeTol.DTOL;
        }

        /// <summary>
        /// Matches by reference to the curve.
        /// </summary>
        public List<LineRelation> Find(LongBase curve)
        {
            // Returns a new list each call, which is empty when no line holds the curve.
            var lst = new List<LineRelation>();

            foreach (var obj in _Lines)
            {
                if (obj.curve == curve)
                {
                    lst.Add(obj);
                }
            }
            return lst;
        }
    }
}
