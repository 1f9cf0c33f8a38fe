/*
 * Holds one standard layer's points, lines, line groups and model objects in lazily created
 * observable collections, and keeps them ordered. The constructor hooks each collection's
 * ItemChanged event: points are re-sorted by Z, Y and X and their ids are rewritten to their
 * positions, lines are chained end-to-start by those ids, and line groups are rebuilt from
 * ownerless lines and sorted by normal. Line ordering reads point ids, so points must be in place
 * before the lines change. AddSection reuses a section by HashKey, and AddModel reports whether a
 * model object is already listed.
 */
using System;
using System.Collections.Generic;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Section;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.SydeTro.XcAnalysis.Model
{
    public class AnStdLayer : AnObject, IRelation
    {
        /// <summary>
        /// EqualKey matches an AnSection whose Section has the same HashKey as objSectBase, which
        /// is the same test AddSection applies.
        /// </summary>
        private sealed class AnSectionKey
        {
            public SectionBase objSectBase;
            public bool EqualKey(AnSection p_obj)
            {
                return p_obj.Section.HashKey == objSectBase.HashKey;
            }
        }
        private ControledObservableCollection<PointRelation> _Points;
        private ControledObservableCollection<LineRelation> _Lines;
        private ControledObservableCollection<ULineRelation> _Ulines;
        private ControledObservableCollection<AnModelObject> _ModelObjects;
        /// <summary>
        /// Set by the first Create call, so the extra sort handler is attached at most once per
        /// layer.
        /// </summary>
        private bool _createSortAdded;

        public ControledObservableCollection<PointRelation> Points
        {
            get
            {
                if (_Points == null)
                {
                    _Points = new ControledObservableCollection<PointRelation>();
                }
                return _Points;
            }
        }

        public ControledObservableCollection<LineRelation> Lines
        {
            get
            {
                if (_Lines == null)
                {
                    _Lines = new ControledObservableCollection<LineRelation>();
                }
                return _Lines;
            }
        }

        public ControledObservableCollection<ULineRelation> Ulines
        {
            get
            {
                if (_Ulines == null)
                {
                    _Ulines = new ControledObservableCollection<ULineRelation>();
                }
                return _Ulines;
            }
        }

        /// <summary>
        /// Unlike the other collections this one can be replaced; assigning null makes the next
        /// read create a new empty collection.
        /// </summary>
        public ControledObservableCollection<AnModelObject> ModelObjects
        {
            get
            {
                if (_ModelObjects == null)
                {
                    _ModelObjects = new ControledObservableCollection<AnModelObject>();
                }
                return _ModelObjects;
            }
            set
            {
                _ModelObjects = value;
            }
        }

        /// <summary>
        /// Set by AnalysisDocumentWithLayer when this layer is added to its StdLayers; otherwise it
        /// stays null.
        /// </summary>
        public AnalysisDocumentWithLayer Owner
        {
            get;
            set;
        }

        /// <summary>
        /// The first call adds one more ItemChanged handler to Points, which re-sorts the
        /// points. The new point is returned but not added.
        /// </summary>
        public PointRelation Create(GePoint3d point)
        {
            var objRet = new PointRelation(point);
            if (!_createSortAdded)
            {
            _createSortAdded = true;
            Points.ItemChanged += (p_obj1, p_obj2) =>
            {
                var lst = (List<PointRelation>)p_obj1;
                lst.Sort((p, p_obj) =>
                {
                    return Compare(p.Point, p_obj.Point);
                });
                {
                    for (int i = 0; i < lst.Count; ++i)
                    {
                        lst[i].Id = i;
                    }
                }

            };
            }
            return objRet;
        }

        /// <summary>
        /// Orders points by Z, then Y, then X, treating coordinates within GeTol.DTOL of each other
        /// as equal on that axis, and returns 0 only when all three axes tie. For example, (9, 0,
        /// 5) against (1, 4, 5 + DTOL/2) ties on Z, then 0 &lt; 4 on Y gives -1, and X is not
        /// reached.
        /// </summary>
        private int Compare(GePoint3d p_obj1, GePoint3d p_obj2)
        {
            const double tol = GeTol.DTOL;

            if ((p_obj1.Z - p_obj2.Z) > tol || (p_obj1.Z - p_obj2.Z) < -tol)
            {
                return p_obj1.Z < p_obj2.Z ? -1 : 1;
            }
            if ((p_obj1.Y - p_obj2.Y) > tol || (p_obj1.Y - p_obj2.Y) < -tol)
            {
                return p_obj1.Y < p_obj2.Y ? -1 : 1;
            }
            if ((p_obj1.X - p_obj2.X) > tol || (p_obj1.X - p_obj2.X) < -tol)
            {
                return p_obj1.X < p_obj2.X ? -1 : 1;
            }
            return 0;
        }

        /// <summary>
        /// Looks for a section with the same HashKey as sect; when Find yields null, a new
        /// AnSection wrapping sect is added. Either way the entry returned is the one held in
        /// sections, so SectionBase objects with equal HashKey share one AnSection.
        /// </summary>
        protected AnSection AddSection(SectionBase sect, ControledObservableCollection<AnSection> sections)
        {
            var objRet = sections.Find((p) =>
            {
                return p.Section.HashKey == sect.HashKey;
            });

            if (objRet == null)
            {
                sections.Add((objRet = new AnSection(sect)));
            }
            return objRet;
        }

        /// <summary>
        /// Assigns nIndex to model.Id before scanning, then returns false if models already holds
        /// an entry equal to it and true otherwise; the model itself is not added. AnModelObject
        /// and its subclasses here do not override Equals, so the test finds the same instance.
        /// </summary>
        protected bool AddModel(IList<AnModelObject> models, AnModelObject model, int nIndex)
        {
            model.Id = nIndex;
            foreach (var m in models)
            {
                if (m.Equals(model)) 
                {
                    return false;
                }
            }

            return true;
        }


        public AnStdLayer()
        {
            // Re-sorts the points with Compare and numbers them 0, 1, 2 in sorted order; of two
            // points at Z 3 and Z 0, the Z 0 point gets Id 0.
            Points.ItemChanged += (p_obj2, p_obj1) =>
            {
                var objRet = (List<PointRelation>)p_obj2;
                objRet.Sort((p, p_obj) =>
                {
                    return Compare(p.Point, p_obj.Point);

                });
                for (int i = 0; i < objRet.Count; ++i)
                {
                    objRet[i].Id = i;
                }
            };
            // The sort chains lines end-to-start, breaking ties by direction. This relies on point
            // ids being set before the comparer runs.
            Lines.ItemChanged += (p_obj2, p_obj1) =>
            {
                var objRet = (List<LineRelation>)p_obj2;
                objRet.Sort((p, p_obj) =>
                {
                    // Lines are ordered by p's end id minus the other line's start id; an end id
                    // of 4 against a start id of 2 gives 2, so p sorts after.
                    if (p.EndPoint.Id != p_obj.StartPoint.Id)
                    {
                        return p.EndPoint.Id - p_obj.StartPoint.Id;
                    }
                    // When p's end meets the other's start and p's own ids differ, a positive dot
                    // product of the directions puts p after, otherwise before.
                    if (p.StartPoint.Id != p.EndPoint.Id)
                    {
                        return p.curve.DirWire().Dot(p_obj.curve.DirWire()) > 0 ? 1 : -1;
                    }
                    // Here p starts and ends at the same point id, so the sign of the Z component
                    // of the cross product of the directions decides.
                    return p.curve.DirWire().Cross(p_obj.curve.DirWire()).z > 0 ? 1 : -1;

                });

            };
            Ulines.ItemChanged += (p_obj2, p_bol1) =>
            {
                var objRet = (List<ULineRelation>)p_obj2;
                // Starts from every line that no group owns; lines visited while trimming the
                // groups below are taken out of this set.
                var dicSet = new HashSet<LineRelation>();
                foreach (var obj in Lines)
                {
                    if (obj.Owner == null)
                    {
                        dicSet.Add(obj);
                    }
                }
                foreach (var s in objRet)
                {
                    // Walks each group's lines from the end. Each visited line leaves the free
                    // set, and trailing lines whose start and end ids match are removed from the
                    // group, except the first line. The walk stops at the first line whose ids
                    // differ.
                    for (int j = s.Lines.Count - 1; j >= 0; --j)
                    {
                        dicSet.Remove(s.Lines[j]);
                        if (s.Lines[j].StartPoint.Id != s.Lines[j].EndPoint.Id)
                        {
                            break;
                        }
                        if (j == 0)
                        {
                            continue;
                        }
                        s.Lines.RemoveAt(j);

                    }
                }
                foreach (var obj in dicSet)
                {

                    // Before the line joins a group, a touching group qualifies only if its Normal
                    // is parallel to the line's direction; after that, only if it is not, so one
                    // line can be added to several groups.
                    bool bln = false;
                    for (int j = 0; j < objRet.Count; ++j)
                    {
                        var s = objRet[j];
                        // Touching means sharing a point id with the start of the group's first
                        // line or the end of its last line.
                        if (((s.Normal.IsParallelTo(obj.curve.DirWire()) && !bln) ||
                          (!s.Normal.IsParallelTo(obj.curve.DirWire()) && bln)) &&
                          (s.Lines[0].StartPoint.Id == obj.StartPoint.Id ||
                           s.Lines[0].StartPoint.Id == obj.EndPoint.Id ||
                           s.Lines[s.Lines.Count - 1].EndPoint.Id == obj.StartPoint.Id ||
                           s.Lines[s.Lines.Count - 1].EndPoint.Id == obj.EndPoint.Id))
                        {
                            objRet[j].Lines.Add(obj);
                            objRet[j].AdjustLine();
                            bln = true;
                        }
                    }
                    if (!bln)
                    {
                        // A free line that joins no group starts a new group built from its curve.
                        objRet.Add(new ULineRelation(obj.curve, null));
                    }
                }

                var lsts = p_obj2 as List<ULineRelation>;
                // Groups are ordered by normal in the local system, flipped to upward z, comparing
                // Z, then X, then Y, then YDist, then ZDist; groups equal in all of these compare 0.
                lsts.Sort((p, p_obj) =>
                {
                    Vector3d vect1 = p.Normal;
                    Vector3d vect2 = p_obj.Normal;
                    vect1.PreMultiplyByInverseOf(Matrix3d.kCoordinateSystem);
                    vect2.PreMultiplyByInverseOf(Matrix3d.kCoordinateSystem);
                    // Flipping makes normals (0, 0, -1) and (0, 0, 1) compare equal, so such
                    // groups fall through to YDist and ZDist.
                    if (vect1.Z < 0)
                    {
                        vect1 = -vect1;
                    }
                    if (vect2.Z < 0)
                    {
                        vect2 = -vect2;
                    }
                    // These tests use exact equality, unlike the tolerance in Compare.
                    if (vect1.Z != vect2.Z)
                    {
                        return vect1.Z < vect2.Z ? -1 : 1;
                    }
                    if (vect1.X != vect2.X)
                    {
                        return vect1.X < vect2.X ? -1 : 1;
                    }
                    if (vect1.Y != vect2.Y)
                    {
                        return vect1.Y < vect2.Y ? -1 : 1;
                    }
                    if (p.YDist != p_obj.YDist)
                    {
                        return p.YDist < p_obj.YDist ? -1 : 1;
                    }
                    return p.ZDist.CompareTo(p_obj.ZDist);
                });
            };
        }
    }   
}
