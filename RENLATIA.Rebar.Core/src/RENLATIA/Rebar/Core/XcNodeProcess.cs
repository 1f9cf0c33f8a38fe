/*
 * Base for node processors: it holds the Revit document and a shared list of rebar data, and
 * subclasses supply an element and node names in Process. ExecuteNodes turns each node name into
 * an instance of the same-named node class in this assembly and runs it on the element. IXcNode
 * rules receive the shape rebar data from the shared list, so their edits land on those objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model.Beam;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Model.Column;
using RENLATIA.Rebar.UI.Model;
using RENLATIA.Utilitys;

namespace RENLATIA.Rebar.Core
{
    public class XcNodeProcess
    {
        public Document _doc;

        /// <summary>
        /// 处理的钢筋数据
        /// </summary>
        protected readonly List<XcBaseRebarData> _datas = new List<XcBaseRebarData>();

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
            _doc = doc;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="doc">Revit程序文档对象</param>
        /// <param name="data">钢筋数据</param>
        public XcNodeProcess(Document doc, XcBaseRebarData data) 
            : this(doc)
        {
            // A null data is kept in the list, but OfType filters it out before any IXcNode rule
            // sees it.
            _datas.Add(data);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="doc">Revit程序文档对象</param>
        /// <param name="xcBaseRebarDatas">钢筋数据列表</param>
        public XcNodeProcess(Document doc, List<XcBaseRebarData> xcBaseRebarDatas) 
            : this(doc)
        {
            _datas.AddRange(xcBaseRebarDatas);
        }

        
        /// <summary>
        /// 节点处理
        /// </summary>
        public virtual void Process()
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 依次执行名称为各节点名称的节点规则（同名的只执行一次）：本程序集中与节点名称同名的节点类（实现 IXcNode 的对构件及其图形钢筋执行，
        /// 其余的执行其两构件节点，第二个构件为空）；以节点信息构造（只有节点名称，没有参数），另需的参数取默认值。
        /// 没有同名节点类的名称不做处理。
        /// </summary>
        protected void ExecuteNodes(XcBaseElem baseElem, params string[] nodeNames)
        {
            // Null and empty names are skipped, and Distinct compares names ordinally, so ("A",
            // "A", "") runs A once.
            foreach (string nodeName in nodeNames.Where(o => !string.IsNullOrEmpty(o)).Distinct())
            {
                // The && chain short-circuits, so GetMethod runs only on types already known to
                // derive from XcBaseNode, where the public two-element Execute always resolves.
                // XcBaseNode itself never matches.
                Type type = typeof(XcNodeProcess).Assembly.GetTypes().FirstOrDefault(t => t.Name == nodeName && !t.IsAbstract
                    && typeof(XcBaseNode).IsAssignableFrom(t) && (typeof(IXcNode).IsAssignableFrom(t)
                        || t.GetMethod(nameof(XcBaseNode.Execute), new[] { typeof(XcBaseElem), typeof(XcBaseElem) }).DeclaringType != typeof(XcBaseNode)));
                if (type == null)
                {
                    continue;
                }
                var nodeInfo = new XcNodeInfo(nodeName, null, null, new List<string>(), new List<string>());
                // Takes the first constructor whose first parameter is XcNodeInfo; a constructor
                // with no parameters yields null here and is not picked.
                ConstructorInfo constructor = type.GetConstructors().FirstOrDefault(c => c.GetParameters().FirstOrDefault()?.ParameterType == typeof(XcNodeInfo));
                // Any other parameters get defaults, so a (XcNodeInfo, int) constructor is called
                // with (nodeInfo, 0). Without such a constructor, Activator needs a public
                // parameterless one and throws MissingMethodException otherwise.
                object node = constructor == null
                    ? Activator.CreateInstance(type)
                    : constructor.Invoke(constructor.GetParameters().Select((p, i) => i == 0 ? nodeInfo
                        : p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray());
                // A class that implements IXcNode takes this branch even if it also overrides the
                // two-element Execute; the cast below cannot fail, since the type passed the
                // XcBaseNode check.
                if (node is IXcNode xcNode)
                {
                    xcNode.Execute(baseElem, _datas.OfType<RalvoZaDataForShape>().ToList());
                }
                else
                {
                    ((XcBaseNode)node).Execute(baseElem, null);
                }
            }
        }
    }
}
