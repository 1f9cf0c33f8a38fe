/*
 * Holds the four layers of raft reinforcement as OCHoop objects: top and bottom, in X and in Y.
 * XmlSerializer writes the OCHoop properties. The four string properties are marked XmlIgnore;
 * they give each layer as XML text and read it back through SerializeHelper. CopyFrom copies a
 * source raft through these strings, so a null layer in the source becomes null here. GetHoopSpace
 * passes the X and Y bottom layers to the raft spacing helper.
 */
using System;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Rebar.Outline;

namespace RENLATIA.SydeTro.Base.Rebar
{
    /// <summary>
    /// 筏板内部钢筋值对象
    /// </summary>
    [Serializable]
    public sealed class STRaftROutput : BaseOutput
    {
        /// <summary>
        /// Each layer may be null, which means that layer is absent; IsEmpty and the string
        /// accessors both read null this way.
        /// </summary>
        private OCHoop _xTop;
        private OCHoop _xBot;
        private OCHoop _yTop;
        private OCHoop _yBot;

        /// <summary>
        /// 水平箍筋--沿X方向上部钢筋
        /// </summary>
        public OCHoop XTop { set { _xTop = value; } get { return _xTop; } }
        /// <summary>
        /// 水平箍筋--沿X方向下部钢筋
        /// </summary>
        public OCHoop XBot { set { _xBot = value; } get { return _xBot; } }
        /// <summary>
        /// 水平箍筋--沿Y方向上部钢筋
        /// </summary>
        public OCHoop YTop { set { _yTop = value; } get { return _yTop; } }
        /// <summary>
        /// 水平箍筋--沿Y方向下部钢筋
        /// </summary>
        public OCHoop YBot { set { _yBot = value; } get { return _yBot; } }

        /// <summary>
        /// 水平箍筋--沿X方向上部钢筋
        /// </summary>
        [XmlIgnore]
        public string XTopString
        {
            set
            {
                // Null or empty text clears the layer to null and is not parsed.
                XTop = ToPropertyObject<OCHoop>(value);
            }
            get
            {
                // A null layer gives null text, not an empty string, so passing this value back
                // through the setter gives null again.
                return ToXmlString(XTop);
            }
        }

        /// <summary>
        /// 水平箍筋--沿X方向下部钢筋
        /// </summary>
        [XmlIgnore]
        public string XBotString
        {
            set
            {
                XBot = ToPropertyObject<OCHoop>(value);
            }
            get
            {
                return ToXmlString(XBot);
            }
        }

        /// <summary>
        /// 水平箍筋--沿Y方向上部钢筋
        /// </summary>
        [XmlIgnore]
        public string YTopString
        {
            set
            {
                YTop = ToPropertyObject<OCHoop>(value);
            }
            get
            {
                return ToXmlString(YTop);
            }
        }

        /// <summary>
        /// 水平箍筋--沿Y方向下部钢筋
        /// </summary>
        [XmlIgnore]
        public string YBotString
        {
            set
            {
                YBot = ToPropertyObject<OCHoop>(value);
            }
            get
            {
                return ToXmlString(YBot);
            }
        }
        /// <summary>
        /// 判断输出的钢筋是否为空
        /// </summary>
        public override bool IsEmpty
        {
            get
            {
                // True only when all four layers are null; any one layer that is set makes the
                // output non-empty.
                return XTop == null && XBot == null && YTop == null && YBot == null;
            }
        }

        /// <summary>
        ///  软拼至输出
        /// </summary>
        /// <param name="obj"></param>
        public override void CopyFrom(BaseOutput obj)
        {
            var output = obj as STRaftROutput;
            // Each layer goes from the source object to XML text and back into this instance's
            // property, through ToXmlString and then ToPropertyObject.
            XTopString = output.XTopString;
            XBotString = output.XBotString;
            YBotString = output.YBotString;
            YTopString = output.YTopString;
        }

        /// <summary>
        /// The XML text of a layer, or null for no layer.
        /// </summary>
        private static string ToXmlString(object value)
        {
            return value == null ? null : RENLATIA.SydeTro.Utils.SerializeHelper.ToXml(value);
        }

        /// <summary>
        /// The layer read back from its XML text; null or empty text gives no layer.
        /// </summary>
        private static T ToPropertyObject<T>(string xml) where T : class
        {
            return string.IsNullOrEmpty(xml) ? null : RENLATIA.SydeTro.Utils.SerializeHelper.FromXml<T>(xml);
        }

        /// <summary>
        /// 构件输出实体获取间距-不允许为空
        /// </summary>
        public override void GetHoopSpace(out int spaceCompact, out int space)
        {
            int[] arrSpaceCompact;
            int[] arrSpace;
            // The spacing is worked out from the two bottom layers only; the two arrays that
            // GetSpace also fills are not read here.
            XcHoopSpacing.STRaftSpacing.GetSpace(XBot, YBot, out spaceCompact, out space, out arrSpaceCompact, out arrSpace);
            space = 0;
        }
    }
}
