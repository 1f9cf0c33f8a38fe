/*
 * Converts rebar objects to text and back. The ToString overloads write a layer collection, a
 * group or a hoop, and give an empty string for null. FromString only wraps the text; parsing
 * happens later, in the implicit conversion to OLayerCollection or OLongitudinal, so the target
 * type picks the parser. Hoop text is parsed at once by ToHoopFromString.
 */
using System.Linq;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.SydeTro.Rebar.Outline
{
    /// <summary>
    /// 钢筋的文字形式：输出纵筋层、纵筋与箍筋的文字；由文字读回时，文字按所赋给的类型
    /// (纵筋层集合或纵筋)解析
    /// </summary>
    public class ORebarFormat
    {
        private ORebarFormat(string text)
        {
            Text = text;
        }

        /// <summary>
        /// 钢筋文字
        /// </summary>
        public string Text { get; private set; }

        /// <summary>
        /// 纵筋层集合的文字，各组带根数，如 "2Φ25+2Φ22/4Φ20"，可由FromString读回；没有时为空串
        /// </summary>
        public static string ToString(OLayerCollection layers)
        {
            if (layers == null) return string.Empty;
            // Layers are joined by DIGIT_SPLITER2 and the groups within a layer by
            // TXT_COUNT_LINK_CHAR, using each group's TextReal; with no layers the result is an
            // empty string.
            return string.Join(Constants.DIGIT_SPLITER2, layers.Layers.Select(layer => string.Join(Constants.TXT_COUNT_LINK_CHAR, layer.OLongs.Select(p => p.TextReal))));
        }

        /// <summary>
        /// 纵筋的文字，withCount 时前加根数(如 "4Φ12")；没有时为空串
        /// </summary>
        public static string ToString(OLongitudinal olong, bool withCount)
        {
            if (olong == null) return string.Empty;
            return withCount ? olong.Count + olong.SValue : olong.SValue;
        }

        /// <summary>
        /// 箍筋的文字，withCount 时后加加密区肢数；没有时为空串
        /// </summary>
        public static string ToString(OHoop hoop, bool withCount)
        {
            if (hoop == null) return string.Empty;
            return withCount ? hoop.ToString() : hoop.SValue;
        }

        /// <summary>
        /// 由文字读回，赋给纵筋层集合或纵筋时解析；空文字得到空的纵筋层集合、null 纵筋
        /// </summary>
        public static ORebarFormat FromString(string value)
        {
            return new ORebarFormat(value);
        }

        /// <summary>
        /// 由箍筋文字读回箍筋；空文字得到 null
        /// </summary>
        public static OHoop ToHoopFromString(string value)
        {
            return string.IsNullOrEmpty(value) ? null : OHoop.Parse(value);
        }

        public static implicit operator OLayerCollection(ORebarFormat format)
        {
            // Null text is parsed as an empty string, so this conversion returns a collection and
            // not null.
            return OLayerCollection.Parse(format.Text ?? string.Empty);
        }

        public static implicit operator OLongitudinal(ORebarFormat format)
        {
            // Unlike the layer conversion, empty or null text yields null here.
            return string.IsNullOrEmpty(format.Text) ? null : OLongitudinal.Parse(format.Text);
        }
    }
}
