/*
 * Describes the constructive rebar of a pile cap beam. The input holds three diameters: top
 * longitudinal bars, bottom longitudinal bars and hoops. The output holds the hoop, main bars,
 * extra main bars, tie bars and a length without extra bars. The hoop, main bars and tie bars can
 * also be read and written as text through the String properties, which XmlIgnore and SoapIgnore
 * keep out of XML and SOAP serialization. CopyFrom moves the hoop and main bars through that text
 * form and the rest by direct assignment.
 */
using System;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Rebar.Outline;

namespace RENLATIA.SydeTro.Base.Rebar
{
    /// <summary>
    /// 冠梁桩构造配筋入参
    /// </summary>
    public sealed class STPileGZHRInput : BaseInput
    {
        /// <summary>
        /// Plain backing fields with pass-through properties; no value is checked on set.
        /// </summary>
        private double _OLongTop;//梁顶纵筋,多余纵筋直径
        private double _OlongBot;//梁底纵筋，多余纵筋直径
        private double _Hoop;//箍筋
        public double OLongTop
        {
            get
            {
                return _OLongTop;
            }

            set
            {
                _OLongTop = value;
            }
        }

        public double OlongBot
        {
            get
            {
                return _OlongBot;
            }

            set
            {
                _OlongBot = value;
            }
        }

        public double Hoop
        {
            get
            {
                return _Hoop;
            }

            set
            {
                _Hoop = value;
            }
        }
    }
    public sealed class STPileGZHROutput : BaseOutput
    {
        private OHoop _Hoop;//箍筋
        private OLongitudinal _OLong;//梁主筋
        private OLongitudinal _OCommon;//多余梁主筋,无则补0
        private OHoop _HoopBrace;//拉结筋
        private double _NoLongLength;//无多余主筋长度
        public double NoLongLength
        {
            get
            {
                return _NoLongLength;
            }
            set { _NoLongLength = value; }
        }
        public OLongitudinal OLong
        {
            get
            {
                return _OLong;
            }

            set
            {
                _OLong = value;
            }
        }
        public OLongitudinal OCommon
        {
            get { return _OCommon; }
            set { _OCommon = value; }
        }
        [XmlIgnore]
        [SoapIgnore]
        public String OLongString
        {
            // Returns the text form from the longitudinal object's ToString; the setter rebuilds
            // _OLong from such text through FromString.
            get { return _OLong.ToString(); }
            set
            {
                _OLong = OLongitudinal.FromString<OLongitudinal>(value);
            }
        }
        public OHoop Hoop
        {
            get
            {
                return _Hoop;
            }

            set
            {
                _Hoop = value;
            }
        }
        [XmlIgnore]
        [SoapIgnore]
        public string HoopString
        {
            get { return _Hoop.ToString(); }
            set
            {
                _Hoop = OHoop.FromString<OHoop>(value);
            }
        }
        public OHoop HoopBrace
        {
            get
            {
                return _HoopBrace;
            }

            set
            {
                _HoopBrace = value;
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        public string HoopBraceString
        {
            get { return _HoopBrace.ToString(); }
            set
            {
                _HoopBrace = OHoop.FromString<OHoop>(value);
            }
        }

        public override bool IsEmpty
        {
            // Emptiness depends only on Hoop; the longitudinal and brace values are not looked at.
            get { return Hoop == null; }
        }

        public override void CopyFrom(BaseOutput obj)
        {
            if (obj is STPileGZHROutput gz)
            {
                OCommon = gz.OCommon;
                // The hoop and main bars pass through their text forms, ToString on the source and
                // FromString here, rather than being assigned; OCommon, NoLongLength and HoopBrace
                // are assigned directly.
                this.HoopString = gz.HoopString;
                this.OLongString = gz.OLongString;
                NoLongLength = gz.NoLongLength;
                HoopBrace = gz.HoopBrace;
            }
        }

        public override void GetHoopSpace(out int spaceCompact, out int space)
        {
            spaceCompact = space = 0;
            // IsEmpty runs first so Hoop is non-null before its own IsEmpty is read; both spacings
            // then get the same Hoop.Space.
            if (IsEmpty || this.Hoop.IsEmpty)
                return;
            spaceCompact = space = Hoop.Space;
        }
    }
}
