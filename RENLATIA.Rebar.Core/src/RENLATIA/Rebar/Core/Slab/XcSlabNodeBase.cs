/*
 * Base class for slab rebar nodes: it implements IXcNode with two virtual Execute overloads that
 * do nothing, and gives subclasses protected slab, node info and end point fields.
 */
using System.Collections.Generic;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Model.Slab;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.Slab
{
    public class XcSlabNodeBase : XcBaseNode, IXcNode
    {
        protected XcSlab XcSlab;
        protected XcNodeInfo XcNodeInfo;
        protected int EndPoint;

        /// <summary>
        /// 默认实现IXcNode接口
        /// </summary>
        public virtual void Execute(XcBaseElem baseElem, RalvoZaDataForShape data)
        {
        }

        /// <summary>
        /// Takes a list of shape data instead of one item; a subclass overrides whichever overload
        /// its caller uses.
        /// </summary>
        public virtual void Execute(XcBaseElem baseElem, List<RalvoZaDataForShape> datas)
        {
        }
    }
}
