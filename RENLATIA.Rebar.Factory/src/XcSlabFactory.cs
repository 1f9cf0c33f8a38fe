/*
 * Acts as both the slab factory and the detail-group factory, and each overload passes its
 * arguments unchanged to a constructor.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Model.Slab;
using RENLATIA.Rebar.UI.ViewModel;

namespace RENLATIA.Rebar.Factory
{
    /// <summary>
    /// 板工厂
    /// </summary>
    public class XcSlabFactory : IXcSlabFactory, IXcDetailGroupFactory
    {
        public XcBaseSlab Create(Element slab)
        {
            return new XcStructSlab(slab);
        }

        /// <summary>
        /// Straight-edge overload taking a Line and a SlabEmitModel. IXcSlabFactory does not
        /// declare it, so callers need the concrete type.
        /// </summary>
        public XcBaseSlab Create(Element slab, Line line, SlabEmitModel model)
        {
            return new XcStructSlab(slab, line, model);
        }

        /// <summary>
        /// Arc overload, where arcPoints is passed on exactly as given.
        /// </summary>
        public XcBaseSlab Create(Element slab, Arc arc, List<XYZ> arcPoints, SlabEmitModel model)
        {
            return new XcStructSlab(slab, arc, arcPoints, model);
        }

        public XcDetailGroup Create(Group detailGroup)
        {
            return new XcDetailGroup(detailGroup);
        }
    }
}
