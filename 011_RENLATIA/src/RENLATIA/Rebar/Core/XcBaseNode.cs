using System;
using System.Collections.Generic;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model.Beam;
using RENLATIA.Rebar.UI.Model;
using RENLATIA.Utilitys;
using RENLATIA.Rebar.Model;

namespace RENLATIA.Rebar.Core
{
    /// <summary>
    /// Base of the wall node types. GetNodeParameters returns a list of pairs rather than a
    /// dictionary, so order is kept and a key may repeat.
    /// </summary>
    public class XcBaseNode
    {
        /// <summary>
        /// This field is public and writable, so any caller can swap the node info after
        /// construction.
        /// </summary>
        public XcNodeInfo _nodeInfo;


        public XcBaseNode()
        {
        }

        public XcBaseNode(XcNodeInfo nodeInfo)
        {
            _nodeInfo = nodeInfo;
        }

        /// <summary>
        /// 墙体节点
        /// </summary>
        /// <param name="baseElem1"></param>
        /// <param name="baseElem2"></param>
        public virtual void Execute(XcBaseElem baseElem1, XcBaseElem baseElem2)
        {
            throw new ApplicationException();
        }


        /// <summary>
        /// 是否采用多排钢筋 
        /// </summary>
        /// <param name="xcBaseBeam"></param>
        /// <param name="beamRebar"></param>
        /// <param name="len"></param>
        /// <param name="blnStart"></param>
        /// <returns></returns>
        public bool MoreRowsRebar(XcBaseBeam xcBaseBeam, RalvoZaDataForShape beamRebar, double len, bool blnStart)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 节点表的参数
        /// </summary>
        /// <param name="nodeItems"></param>
        /// <returns></returns>
        public static List<KeyValuePair<string, string>> GetNodeParameters(XcNodeItems nodeItems)
        {

            throw new ApplicationException();
        }

    }
}
