using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using RENLATIA.Common.Helper;
using RENLATIA.Common.Revit;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Common.Revit.SelectFilters;
using RENLATIA.Rebar.Core;
using RENLATIA.Rebar.Count.Bll;
using RENLATIA.Rebar.Factory;
using RENLATIA.Rebar.Model.Slab;
using RENLATIA.Rebar.UI.ElemData;
using RENLATIA.Rebar.UI.View;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.Rebar.App
{
    /// <summary>
    /// Command that places slab corner bars. Changes need a transaction opened by the command
    /// itself.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public class Xc3dFloorCornerRebar : XcBaseApp
    {
        /// <summary>
        /// The user picks a floor; the window shows its edge directions and takes the bar text, the
        /// length and the options; then CreateCornerRebar. Esc or closing the window ends Cancelled.
        /// </summary>
        public override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            base.Execute(commandData, ref message, elements);
            XcSlab slab = PickSlab(_uiDoc);
            if (slab == null)
            {
                return Result.Cancelled;
            }
            return OpenWindow(slab);
        }

        /// <summary>
        /// The window, then CreateCornerRebar with its outputs (apart from Execute, which loads no
        /// window type before a floor is picked).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Result OpenWindow(XcSlab slab)
        {
            var window = new FrmFloorCornerRebar { FloorDirectionList = GetFloorDirections(slab) };
            if (window.ShowDialog() != true)
            {
                return Result.Cancelled;
            }
            return CreateCornerRebar(slab, window.FloorDirectionList, window.RebarInfo, window.ArrarLenth, window.IsCreateRebar, window.IsHide);
        }

        /// <summary>
        /// At each corner of the slab's outline where two straight edges meet, for each of the two
        /// edges whose direction is in the list: bars of the first bar of rebarInfo, arrarLenth (mm)
        /// long along that edge from the corner, laid at its spacing over arrarLenth towards the
        /// other edge, in the top layer (cover and half a diameter in from the top and both edges).
        /// Made and recorded as CreateRebars does.
        /// </summary>
        public Result CreateCornerRebar(XcSlab slab, List<XYZ> directions, RalvoZaInfo rebarInfo, int arrarLenth, bool isCreateRebar, bool isHide)
        {
            RalvoZaGeo geo = rebarInfo.RebarGeos[0];
            double offset = (slab.Cover + geo.Diameter / 2.0).MmToFeet(), length = arrarLenth.MmToFeet();
            List<Curve> outline = Outline(slab);
            var datas = new List<XcBaseRebarData>();
            for (int i = 0; i < outline.Count; i++)
            {
                if (!(outline[i] is Line next) || !(outline[(i + outline.Count - 1) % outline.Count] is Line previous))
                {
                    continue;
                }
                XYZ a = next.Direction, b = previous.Direction.Negate();
                XYZ corner = next.GetEndPoint(0) + (a + b) * offset - XYZ.BasisZ * offset;
                foreach (var (along, across) in new[] { (a, b), (b, a) })
                {
                    if (directions.Any(o => XcPublicUtilitys.CheckDirection(o, along)))
                    {
                        datas.Add(XcRebarDataUtilitys.CreateSpacedBars("板角钢筋", geo, slab.Id, corner, corner + along * length,
                            (across - along * across.DotProduct(along)).Normalize(), length));
                    }
                }
            }
            return CreateRebars(slab.Doc, datas, isCreateRebar, isHide);
        }

        /// <summary>
        /// The user picks a floor, modelled by XcSlabFactory; null where the user pressed Esc.
        /// </summary>
        internal static XcSlab PickSlab(UIDocument uiDoc)
        {
            try
            {
                Reference picked = uiDoc.Selection.PickObject(ObjectType.Element, new XcSelFilter(o => o is Floor), "选择楼板");
                return (XcSlab)new XcSlabFactory().Create(uiDoc.Document.GetElement(picked));
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                return null;
            }
        }

        /// <summary>
        /// The outline of the slab: the first edge loop of its top face.
        /// </summary>
        internal static List<Curve> Outline(XcSlab slab)
        {
            return slab.TopFace.GetEdgesAsCurveLoops()[0].ToList();
        }

        /// <summary>
        /// The directions of the slab's straight edges, one for each set of parallel edges.
        /// </summary>
        public static List<XYZ> GetFloorDirections(XcSlab slab)
        {
            var directions = new List<XYZ>();
            foreach (Line edge in Outline(slab).OfType<Line>())
            {
                if (!directions.Any(o => XcPublicUtilitys.CheckDirection(o, edge.Direction)))
                {
                    directions.Add(edge.Direction);
                }
            }
            return directions;
        }

        /// <summary>
        /// Where isCreateRebar, makes the bars of the data on their host in one transaction, hidden
        /// in the active view where isHide; then records their rows in DBJingFa (without a bar
        /// where none was made). Failed where there is no bar to lay.
        /// </summary>
        internal static Result CreateRebars(Document doc, List<XcBaseRebarData> datas, bool isCreateRebar, bool isHide)
        {
            if (datas.Count == 0)
            {
                return Result.Failed;
            }
            if (isCreateRebar)
            {
                using (var transaction = new Transaction(doc, datas[0].Name))
                {
                    transaction.Start();
                    List<ElementId> ids = datas.Select(o => o.CreateInstance(doc).Id).ToList();
                    if (isHide)
                    {
                        doc.ActiveView.HideElements(ids);
                    }
                    transaction.Commit();
                }
            }
            new RalvoZaBll(XcRevitGlobleData.GetDBConnectString(doc)).Insert(null, datas.Select(o => o.ConvertModel()).ToList());
            return Result.Succeeded;
        }
    }
}
