/*
 * Revit external command that hands its work to CmdImportYJK, plus geometry helpers that find
 * walls overlapping an element. FindInvertElement gathers the element's solids through GetSolid,
 * which recurses into nested instances. It then builds one outline from those solids' bounding
 * boxes and tests each wall against it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ZaltaVo;
using System.Windows;

namespace TransYJK
{
    [Transaction(TransactionMode.Manual)]
    public class Main: CmdBase
    {
        private double maxPjl;
        public Result Execute2(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            return Result.Succeeded;
        }

        /// <summary>
        /// Collects the solids of the element and their bounding corners, and returns the
        /// non-type walls whose bounding boxes intersect those bounds. Returns null when the element has no solid with volume.
        /// </summary>
        public IList<Element> FindInvertElement(Document doc,Element p_Element)
        {
            FilteredElementCollector fileColltor=new FilteredElementCollector(doc);
            IList<Element> elementList=fileColltor.OfCategory(BuiltInCategory.OST_Walls).WhereElementIsNotElementType().ToElements();
            Options options=new Options();
            options.ComputeReferences = true;
            
            GeometryElement geoEle = p_Element.get_Geometry(options);

            List<Solid> lstSolid=new List<Solid>();
            GetSolid(geoEle, ref lstSolid);
            // Callers get null, not an empty list, when no solid has volume, so they must check
            // for null.
            if (lstSolid.Count == 0) return null;
            XYZ pMin = lstSolid[0].GetBoundingBox().Min, pMax = lstSolid[0].GetBoundingBox().Max;
            foreach (var l in lstSolid)
            {
                XYZ pminCompare = l.GetBoundingBox().Min, pmaxCompare = l.GetBoundingBox().Max;
                // Each check replaces the whole corner point with the compared solid's Min, not a
                // single coordinate, so a later check can overwrite an earlier one.
                if (pMin.X > pminCompare.X) pMin = pminCompare;
                if (pMin.Y > pminCompare.Y) pMin = pminCompare;
                if (pMin.Z > pminCompare.Z) pMin = pminCompare;
                if (pMax.X < pmaxCompare.X) pMax = pmaxCompare;
                if (pMax.Y < pmaxCompare.Y) pMax = pmaxCompare;
                if (pMax.Z < pmaxCompare.Z) pMax = pmaxCompare;
            }

            Outline boundingBox = new Outline(pMin, pMax);
            BoundingBoxIntersectsFilter bbfilter = new BoundingBoxIntersectsFilter(boundingBox);
            
            // A wall passes when its bounding box intersects the outline, whether or not its
            // solids meet the element.
            return elementList.Where(e => bbfilter.PassesFilter(e)).ToList();
        }

        public void GetSolid(GeometryElement p_Geo,ref List<Solid> lstSolid )
        {
            IEnumerator<GeometryObject> ieo = p_Geo.GetEnumerator();
            while (ieo.MoveNext())
            {
                if (ieo.Current is GeometryInstance)
                {
                    GeometryInstance gi = ieo.Current as GeometryInstance;
                    // Solids inside instances are collected with the instance transform applied,
                    // at any nesting depth.
                    GetSolid(gi.GetInstanceGeometry(), ref lstSolid);
                }
                else if (ieo.Current is Solid)
                {
                    Solid sd = ieo.Current as Solid;
                    // Rounding to five decimals drops empty solids; e.g. a volume of 0.000004
                    // rounds to 0 and is skipped.
                    if (Math.Round(sd.Volume, 5) > 0)
                        lstSolid.Add(sd);

                }
            }
            ieo.Dispose();
        }
        public override Result MyExecute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // A fresh CmdImportYJK does the command's work and receives Revit's arguments
            // unchanged.
            return new CmdImportYJK().Execute(commandData, ref message, elements);
        }   

    }
}
