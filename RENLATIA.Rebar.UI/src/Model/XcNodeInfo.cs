using System.Collections.Generic;
using System.Linq;

namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// One candidate drawing for a node, holding its name, image bytes, description and named
    /// parameters.
    /// </summary>
    public class XcNodeInfo
    {
        /// <summary>
        /// Leaves Parameters null until it is assigned.
        /// </summary>
        public XcNodeInfo()
        {
        }

        /// <summary>
        /// Parameters are built by pairing names with values by position.
        /// </summary>
        public XcNodeInfo(
            string nodeName,
            byte[] bitmap,
            string detial,
            List<string> parameters,
            List<string> values)
        {
            this.NodeName = nodeName;
            this.Bitmap = bitmap;
            this.Detial = detial;
            // Replaces any existing Parameters with a new list.
            this.Parameters = this.InitNodeParameter(parameters, values);
        }

        /// <summary>
        /// 节点名称
        /// </summary>
        public string NodeName { get; set; }
        /// <summary>
        /// 图片
        /// </summary>
        public byte[] Bitmap { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Detial { get; set; }
        /// <summary>
        /// 参数
        /// </summary>
        public List<KeyValuePair<string, string>> Parameters { get; set; }

        /// <summary>
        /// 参数（同 Parameters，节点规则按参数代码取值）
        /// </summary>
        public List<KeyValuePair<string, string>> Properties => Parameters ?? new List<KeyValuePair<string, string>>();

        /// <summary>
        /// 参数（同 Parameters）
        /// </summary>
        public List<KeyValuePair<string, string>> NodeProperties => Properties;

        /// <summary>
        /// 参数（同 Parameters）
        /// </summary>
        public List<KeyValuePair<string, string>> Nodes => Properties;

        /// <summary>
        /// 参数（同 Parameters）
        /// </summary>
        public List<KeyValuePair<string, string>> Factors => Properties;

        /// <summary>
        /// 参数值，按参数顺序
        /// </summary>
        public List<XcNodeValueSet> ValueSetList => Properties.Select(o => new XcNodeValueSet { Name = o.Key, Set = o.Value }).ToList();

        /// <summary>
        /// 节点前、后的处理，处理类型，节点样式与锚固参数（节点规则原样带给节点）
        /// </summary>
        public string BeforWork { get; set; }

        public string AfterWork { get; set; }

        public string ProcessType { get; set; }

        public string NodeStyle { get; set; }

        public string LaeArgument { get; set; }

        /// <summary>
        /// 箍筋编号：the settings list's row of this drawing has it as its Id
        /// </summary>
        public int StirrupNum { get; set; }

        /// <summary>
        /// 简码说明
        /// </summary>
        public string Particulars { get; set; }

        /// <summary>
        /// 简码文字在图中的位置
        /// </summary>
        public System.Drawing.PointF CodeTextPos { get; set; }

        /// <summary>
        /// 节点图片的资源路径
        /// </summary>
        public string NodeImageSource { get; set; }

        /// <summary>
        /// 参数代码对应的值；无此参数时为 null
        /// </summary>
        public string GetNodeValue(string key)
        {
            return Properties.FirstOrDefault(o => o.Key == key).Value;
        }

        /// <summary>
        /// Pairs each parameter name with the value at the same index. For example, names [a, b]
        /// and values [1, 2, 3] give (a,1) and (b,2).
        /// </summary>
        public List<KeyValuePair<string, string>> InitNodeParameter(List<string> parameters, List<string> values)
        {
            var nodeParameters = new List<KeyValuePair<string, string>>();

            // The loop runs over names only. Extra values are ignored, and fewer values than names
            // throws ArgumentOutOfRangeException.
            for (int i = 0; i < parameters.Count; i++)
            {
                // Duplicate names are kept as separate pairs.
                nodeParameters.Add(new KeyValuePair<string, string>(parameters[i], values[i]));
            }

            return nodeParameters;
        }
    }
}
