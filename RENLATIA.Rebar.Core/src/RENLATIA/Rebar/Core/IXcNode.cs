/*
 * Applies a node rule to an element's rebar shape data, taking either one item or a whole list per
 * call.
 */
using System.Collections.Generic;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model;

namespace RENLATIA.Rebar.Core
{
    /// <summary>
    /// 节点处理
    /// </summary>
    public interface IXcNode
    {
        void Execute(XcBaseElem baseElem, RalvoZaDataForShape data);

        void Execute(XcBaseElem baseElem, List<RalvoZaDataForShape> datas);
    }
}
