using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model.Beam;
using RENLATIA.Rebar.Model.Column;
using RENLATIA.Utilitys;

namespace RENLATIA.Rebar.Core
{
    /// <summary>
    /// Base for node processors. The data constructors chain to the doc-only constructor through
    /// this(doc), so its body runs first and theirs runs after. Process is virtual, and subclasses
    /// override it.
    /// </summary>
    public class XcNodeProcess
    {
        /// <summary>
        /// This field is public, so any code can replace the document after construction.
        /// </summary>
        public Document _doc;

        /// <summary>
        /// 无参数构造函数
        /// </summary>
        public XcNodeProcess()
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="doc">Revit程序文档对象</param>
        public XcNodeProcess(Document doc)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="doc">Revit程序文档对象</param>
        /// <param name="data">钢筋数据</param>
        public XcNodeProcess(Document doc, XcBaseRebarData data) 
            : this(doc)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="doc">Revit程序文档对象</param>
        /// <param name="xcBaseRebarDatas">钢筋数据列表</param>
        public XcNodeProcess(Document doc, List<XcBaseRebarData> xcBaseRebarDatas) 
            : this(doc)
        {
            throw new ApplicationException();
        }

        
        /// <summary>
        /// 节点处理
        /// </summary>
        public virtual void Process()
        {
            throw new ApplicationException();
        }
        
    }
}
