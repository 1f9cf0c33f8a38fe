using System;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Framework;

namespace RENLATIA.SydeTro.Beam.Rect
{
    /// <summary>
    /// 附加选筋数据: an additional bar chosen for one span of a rectangular concrete beam.
    /// </summary>
    [Serializable]
    public class STBeamCRectRAdditional : SynchronizeObject
    {
        private int _span;
        private string _rebar;

        /// <summary>Index of the span the bar belongs to.</summary>
        [XmlAttribute]
        public int Span
        {
            get { return _span; }
            set { Set(ref _span, value); }
        }

        /// <summary>The bar as text, e.g. 2C20.</summary>
        [XmlAttribute]
        public string Rebar
        {
            get { return _rebar; }
            set { Set(ref _rebar, value); }
        }

        /// <summary>True when this entry is for the given span and holds the same bar as other.</summary>
        public bool Contains(STBeamCRectRAdditional other, int span)
        {
            return other != null && _span == span && other._span == span && other._rebar == _rebar;
        }
    }
}
