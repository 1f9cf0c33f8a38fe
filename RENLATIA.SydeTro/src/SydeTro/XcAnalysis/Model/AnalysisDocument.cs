/*
 * Keeps the analysis model's point, line, uline and model-object relations in collections that are
 * created on first read. Each collection gets a Constraint handler when it is created, which keeps
 * out nulls and duplicates. Create looks for a matching point among the existing relations and
 * adds a new one only when none matches, so equal coordinates share one PointRelation. AddSection
 * works the same way for sections, matching by HashKey in a collection that the subclass supplies
 * through Sections. NewArea walks the lines and ulines to recompute their ranges for CurrentLayer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Section;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.SydeTro.XcAnalysis.Model
{
    public abstract class AnalysisDocument
    {
        /// <summary>
        /// Null until the matching property is first read. Code in this class goes through the
        /// properties, so the Constraint handler is in place before anything is added.
        /// </summary>
        private ControledObservableCollection<PointRelation> _obserPointRelation;
        private ControledObservableCollection<LineRelation> _obserLineRelation;
        private ControledObservableCollection<ULineRelation> _obserULineRelation;
        private ControledObservableCollection<AnModelObject> _obserAnModelObject;
        public ControledObservableCollection<PointRelation> Points
        {
            get
            {
                if (this._obserPointRelation == null)
                {
                    this._obserPointRelation = new ControledObservableCollection<PointRelation>();
                    // The handler is attached only when the collection is created, so repeated
                    // calls to the getter never attach it twice.
                    this._obserPointRelation.Constraint += new ControledObservableCollection<PointRelation>.ControledCollectionEventHandler(this.Backbone_ConsPoints);
                }
                return this._obserPointRelation;
            }
        }

        public ControledObservableCollection<LineRelation> Lines
        {
            get
            {
                if (this._obserLineRelation == null)
                {
                    this._obserLineRelation = new ControledObservableCollection<LineRelation>();
                    this._obserLineRelation.Constraint += new ControledObservableCollection<LineRelation>.ControledCollectionEventHandler(this.Backbone_ConsLineRelation);
                }
                return this._obserLineRelation;
            }
        }

        public ControledObservableCollection<ULineRelation> Ulines
        {
            get
            {
                if (this._obserULineRelation == null)
                {
                    this._obserULineRelation = new ControledObservableCollection<ULineRelation>();
                    this._obserULineRelation.Constraint += new ControledObservableCollection<ULineRelation>.ControledCollectionEventHandler(this.Backbone_ConsULineRelation);
                }
                return this._obserULineRelation;
            }
        }

        public abstract ControledObservableCollection<AnSection> Sections { get; }

        public ControledObservableCollection<AnModelObject> ModelObjects
        {
            get
            {
                if (this._obserAnModelObject == null)
                {
                    this._obserAnModelObject = new ControledObservableCollection<AnModelObject>();
                    this._obserAnModelObject.Constraint += new ControledObservableCollection<AnModelObject>.ControledCollectionEventHandler(this.Backbone_ConsModel);
                }
                return this._obserAnModelObject;
            }
            set
            {
                // A collection set here replaces the field as it is; Backbone_ConsModel is
                // attached only when the getter itself creates the collection.
                this._obserAnModelObject = value;
            }
        }

        protected AnSection AddSection(SectionBase sect, ControledObservableCollection<AnSection> sections)
        {
            // Sections are matched by HashKey, not by reference: two SectionBase objects with
            // equal keys share one AnSection, and the first one seen is kept as its Section.
            AnSection anSection = sections.FirstOrDefault(p_obj => p_obj.Section.HashKey == sect.HashKey);
            if (anSection == null)
            {
                anSection = new AnSection();
                anSection.Section=sect;
                sections.Add(anSection);
            }
            return anSection;
        }

        public PointRelation Create(GePoint3d point)
        {
            PointRelation result;
            try
            {
                // With no points yet there is nothing to search, so the first point always gets a
                // new relation.
                if (this.Points.Count == 0)
                {
                    PointRelation pointRelation = new PointRelation();
                    pointRelation.Point = point;
                    this.Points.Add(pointRelation);
                    result = pointRelation;
                }
                else
                {
                    List<PointRelation> list = this.Points.ToList<PointRelation>();
                    // The search runs on a copy of the points, with Compare3d as the comparison; a
                    // null result means no relation matched.
                    PointRelation pointRelation = list.BinarySearch<PointRelation>(point, new Comparison<GePoint3d>(this.Compare3d));
                    if (pointRelation != null)
                    {
                        result = pointRelation;
                    }
                    else
                    {
                        PointRelation pointRelation2 = new PointRelation();
                        pointRelation2.Point = point;
                        // The new relation is added through Points, so Backbone_ConsPoints still
                        // checks it.
                        this.Points.Add(pointRelation2);
                        result = pointRelation2;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is written to the console and returned to the caller as null.
                Console.WriteLine(ex.Message);
                result = null;
            }
            return result;
        }
        private int Compare3d(GePoint3d p_obj, GePoint3d pt3d)
        {
            // Returns 0 for equal points and 1 otherwise, never a negative value; a null on either
            // side counts as unequal.
            int result;
            if (p_obj == null || pt3d == null)
            {
                result = 1;
            }
            else
            {
                // Equality here uses GePoint3d's == operator.
                if (p_obj == pt3d)
                {
                    result = 0;
                }
                else
                {
                    result = 1;
                }
            }

            return result;
        }

        /// <summary>
        /// Inserts the model at nIndex; an equal model already in the list is not added again.
        /// </summary>
        protected virtual bool AddModel(IList<AnModelObject> models, AnModelObject model, int nIndex)
        {
            // Duplicates are found by Contains, so by AnModelObject equality; a refused model
            // leaves the list unchanged and the method returns false.
            if (models.Contains(model))
            {
                return false;
            }
            models.Insert(nIndex, model);
            return true;
        }

        /// <summary>
        /// The storey the lines are trimmed to; null takes in no storey.
        /// </summary>
        public AnLayer CurrentLayer { get; set; }

        /// <summary>
        /// Base elevation of the current storey, 0 without one.
        /// </summary>
        public double CurrentLayerElev
        {
            get
            {
                return CurrentLayer == null ? 0 : CurrentLayer.Elevation;
            }
        }

        /// <summary>
        /// Recomputes the ranges of all lines and trims every group of lines to them, after the
        /// lines or the current storey have changed.
        /// </summary>
        public void NewArea()
        {
            // The Lines and Ulines getters create empty collections when none exist, so on a new
            // document both loops do nothing.
            foreach (var line in Lines)
            {
                line.HandleFloorEdge();
            }
            foreach (var uline in Ulines)
            {
                uline.ObtainBound();
            }
        }

        /// <summary>
        /// A point enters the document only once: no null and no second relation at an equal point.
        /// </summary>
        private bool Backbone_ConsPoints(IList<PointRelation> points, PointRelation point)
        {
            // A relation whose Point is null never matches, because Compare3d returns 1 for nulls,
            // so several such relations can be added.
            return point != null && !points.Any(p_obj => Compare3d(p_obj.Point, point.Point) == 0);
        }

        /// <summary>
        /// A line enters once: no null and no second line on the same curve.
        /// </summary>
        private bool Backbone_ConsLineRelation(IList<LineRelation> lines, LineRelation line)
        {
            // Two lines match when their curve fields are equal under the curve type's ==
            // operator.
            return line != null && !lines.Any(p_obj => p_obj.curve == line.curve);
        }

        /// <summary>
        /// A uline enters once: no null, and no second uline that Contains finds equal to one
        /// already in the list.
        /// </summary>
        private bool Backbone_ConsULineRelation(IList<ULineRelation> ulines, ULineRelation uline)
        {
            return uline != null && !ulines.Contains(uline);
        }

        /// <summary>
        /// A model enters once: no null and no second model equal to one already there.
        /// </summary>
        private bool Backbone_ConsModel(IList<AnModelObject> models, AnModelObject model)
        {
            return model != null && !models.Contains(model);
        }
    }
}
