/*
 * Base class for node rules that act on a structural element and its rebar data. The XcNodeInfo
 * constructor adopts the info's parameter list as the node's ordered key/value pairs, in which
 * keys may repeat. Subclasses override an Execute overload, and XcNodeProcess.ExecuteNodes creates
 * them by type name. The helpers resolve a property value through a parameter list, run an edit on
 * rebar data, number note lines and write notes into the element's instance comments.
 */
using System;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model.Beam;
using RENLATIA.Rebar.UI.Model;
using RENLATIA.Utilitys;
using RENLATIA.Rebar.Model;

namespace RENLATIA.Rebar.Core
{
    public class XcBaseNode
    {
        /// <summary>
        /// Set only by the XcNodeInfo constructor; null after the parameterless one.
        /// </summary>
        public XcNodeInfo _nodeInfo;

        /// <summary>
        /// 节点参数（键值对，按节点信息中的顺序，键可重复）
        /// </summary>
        protected List<KeyValuePair<string, string>> _keyValueDic = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// 节点日志
        /// </summary>
        protected XcNodeLogInfo LogInfo { get; } = new XcNodeLogInfo();

        /// <summary>
        /// 节点信息带来的设置：节点前后的处理、处理类型、节点样式与锚固参数（节点按节点信息原样保存）
        /// </summary>
        public string BeforeWork { get; set; }

        /// <summary>
        /// None of these settings is assigned by either constructor, so each stays null until set.
        /// </summary>
        public string AfterWork { get; set; }

        public string ProcessType { get; set; }

        public string Type { get; set; }

        public string LaeArgument { get; set; }


        public XcBaseNode()
        {
        }

        public XcBaseNode(XcNodeInfo nodeInfo)
        {
            _nodeInfo = nodeInfo;
            // A null info or a null parameter list keeps the empty default list.
            if (nodeInfo?.Parameters != null)
            {
                _keyValueDic = nodeInfo.Parameters;
            }
        }

        /// <summary>
        /// 节点的公共处理，子类处理完钢筋数据后调用
        /// </summary>
        /// <param name="baseElem"></param>
        public virtual void Execute(XcBaseElem baseElem)
        {
        }

        /// <summary>
        /// 取节点属性的值：属性值是节点参数名时取该参数的值，否则就是属性值本身
        /// </summary>
        /// <param name="value">节点属性值</param>
        /// <param name="nodeInfo">节点信息</param>
        /// <returns></returns>
        protected string FindValue(string value, XcNodeInfo nodeInfo)
        {
            // Reads the nodeInfo argument, not this node's own fields; a null argument or
            // parameter list returns value unchanged.
            if (nodeInfo?.Parameters != null)
            {
                // The first matching key wins: with [("LA","35d"),("LA","40d")] the value "LA"
                // gives "35d", while "300" matches nothing and comes back as "300".
                foreach (KeyValuePair<string, string> parameter in nodeInfo.Parameters)
                {
                    if (parameter.Key == value)
                    {
                        return parameter.Value;
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// 执行对钢筋数据的修改（修改直接作用在传入的钢筋数据上，生成钢筋时按它创建）
        /// </summary>
        /// <param name="rebar">钢筋数据</param>
        /// <param name="action">修改</param>
        protected void InvokActionAndSyncRebar(RalvoZaDataForShape rebar, Action action)
        {
            // Runs the edit at once on the calling thread; any exception it throws reaches the
            // caller.
            action();
        }

        /// <summary>
        /// 墙体节点
        /// </summary>
        /// <param name="baseElem1"></param>
        /// <param name="baseElem2"></param>
        public virtual void Execute(XcBaseElem baseElem1, XcBaseElem baseElem2)
        {
            // ExecuteNodes only picks a class without IXcNode when that class declares its own
            // two-element Execute, so this body runs only through other calls.
            throw new ApplicationException();
        }


        /// <summary>
        /// 说明文字按行加序号：第一行 "1、"，第二行 "2、"……；空行不计
        /// </summary>
        /// <param name="notes">以换行分隔的说明</param>
        /// <returns></returns>
        protected string[] AddPrefixes(string notes)
        {
            // RemoveEmptyEntries drops only zero-length pieces, so a line of spaces still gets a
            // number and becomes the bare prefix, and a null notes throws NullReferenceException.
            // For example, "a", a blank line and " b " give ["1、a", "2、b"].
            string[] lines = notes.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < lines.Length; i++)
            {
                lines[i] = $"{i + 1}、{lines[i].Trim()}";
            }
            return lines;
        }

        /// <summary>
        /// 把箍筋信息、梁筋信息与说明写入构件的注释
        /// </summary>
        /// <param name="wt">【箍筋信息】</param>
        /// <param name="zmc">【梁筋信息】</param>
        /// <param name="notes">加了序号的说明</param>
        /// <param name="baseElem">构件</param>
        protected void RebarInfoNotes(string wt, string zmc, string[] notes, XcBaseElem baseElem)
        {
            // The two headed lines always come first, then the notes in order; a null notes makes
            // AddRange throw ArgumentNullException.
            List<string> lines = new List<string> { $"【箍筋信息】:{wt}", $"【梁筋信息】:{zmc}" };
            lines.AddRange(notes);
            // A null element value or a missing comments parameter means nothing is written; Set
            // edits the Revit document and so needs an open transaction.
            Parameter comments = baseElem.Value?.get_Parameter(BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS);
            comments?.Set(string.Join(Environment.NewLine, lines));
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
