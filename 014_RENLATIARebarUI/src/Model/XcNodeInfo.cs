using System.Collections.Generic;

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
