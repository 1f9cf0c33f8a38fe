/*
 * Node processor for a named node where two beams meet. It keeps the node name in a readonly field
 * that only a constructor can set, and the Revit document in the base.
 */
using System;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model.Beam;
using RENLATIA.Rebar.Model.Column;
using RENLATIA.Utilitys;

namespace RENLATIA.Rebar.Core
{
    /// <summary>
    /// The Obsolete attribute makes the compiler warn wherever this class is used.
    /// </summary>
    [Obsolete("以前的，弃用了")]
    public class XcContNonBeamNodeProcess : XcNodeProcess
    {
        /// <summary>
        /// 节点名称
        /// </summary>
        private readonly string _nodeName;

        /// <summary>
        /// 无参数构造函数
        /// </summary>
        public XcContNonBeamNodeProcess()
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="doc">Revit程序文档对象</param>
        /// <param name="nodeName">节点名称</param>
        /// <param name="xcBaseBeam1">节点处相连第一根梁</param>
        /// <param name="xcBaseBeam2">节点处相连第二根梁</param>
        public XcContNonBeamNodeProcess(Document doc, string nodeName, XcBaseBeam xcBaseBeam1, XcBaseBeam xcBaseBeam2) 
            : base(doc)
        {
            throw new ApplicationException();
        }
        

        /// <summary>
        /// 节点处理逻辑
        /// </summary>
        public override void Process()
        {
            throw new ApplicationException();
        }
    }
}
