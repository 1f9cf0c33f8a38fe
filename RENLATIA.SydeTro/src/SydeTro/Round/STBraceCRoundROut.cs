/*
 * Rebar result for a round brace: one longitudinal bar set and one hoop, each with a string form
 * that parses through the part's constructor and prints through ToString. Area and R read straight
 * through to the stored parts. HoopRCompact works out the compact hoop spacing from the larger
 * hoop value, and GetHoopSpace reports it together with a fixed 150. CreateKey joins the two
 * strings, so results whose parts print the same share a key.
 */
using System;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Rebar.Outline;

namespace RENLATIA.SydeTro.Round
{
    [Serializable]
    public class STBraceCRoundROut : BaseOutput
    {
        private OHoop _hoop;
        private OLongitudinal _olong;

        public OLongitudinal OLong
        {
            set => _olong=value;
            get => _olong;
        }

        [XmlIgnore, SoapIgnore]
        public String OLongString
        {
            set => OLong = new OLongitudinal(value);
            get => OLong.ToString();
        }
        [field: NonSerialized]
        public double OLongArea => OLong.Area;
        [field: NonSerialized]
        public double OLongR => OLong.R;

        public OHoop Hoop
        {
            set => _hoop=value;
            get => _hoop;
        }

        [XmlIgnore, SoapIgnore]
        public String HoopString
        {
            set => Hoop = new OHoop(value);
            get => Hoop.ToString();
        }
        [field: NonSerialized]
        public double HoopRCompact
        {
            get
            {
                Int32 hoopR1 = Hoop.RCommon;
                Int32 hoopR2 = Hoop.RAdditional;
                // Takes the larger of RCommon and RAdditional, so only the larger one decides the
                // result; for example, 8 and 12 give 12.
                Int32 maxDiameter = Math.Max(hoopR1, hoopR2);
                Int32 result;
                // Only 0 maps to 0. Every other value, listed or not, ends at 25, so 12 gives 25
                // and an unlisted 9 also gives 25.
                switch (maxDiameter)
                {
                    case 0:
                        result = 0;
                        break;
                    case 6:
                        result = 25;
                        break;
                    case 8:
                        result = 25;
                        break;
                    default:
                        {
                            if (10 == maxDiameter)
                            {
                                result = 25;
                                break;
                            }
                            if (12 == maxDiameter)
                            {
                                result = 25;
                                break;
                            }
                            if (14 == maxDiameter)
                            {
                                result = 25;
                                break;
                            }
                            if (16 == maxDiameter)
                            {
                                result = 25;
                                break;
                            }
                            if (18 == maxDiameter)
                            {
                                result = 25;
                                break;
                            }
                            if (20 == maxDiameter)
                            {
                                result = 25;
                                break;
                            }
                            if (22 == maxDiameter)
                            {
                                result = 25;
                                break;
                            }
                            if (25 == maxDiameter)
                            {
                                result = 25;
                                break;
                            }
                            if (28 == maxDiameter)
                            {
                                result = 25;
                                break;
                            }
                            if (32 == maxDiameter)
                            {
                                result = 25;
                                break;
                            }
                            result = 25;
                            break;
                        }
                }
                return result;
            }
        }

        [field: NonSerialized]
        public override Boolean IsEmpty => OLong.IsEmpty && Hoop.IsEmpty;
        public override void GetHoopSpace(out Int32 spaceCompact, out Int32 space)
        {
            // Casts the double back to Int32. With both hoop values at 0 this gives 0, and
            // otherwise 25.
            spaceCompact = (Int32)HoopRCompact;
            space = 150;
        }
        public override void CopyFrom(BaseOutput obj)
        {
            // The cast throws for any other output type. Values are copied into the existing OLong
            // and Hoop instances, so both must be non-null on each object.
            STBraceCRoundROut sTIBraceCRoundROut = (STBraceCRoundROut)obj;
            OLong.CopyFrom(sTIBraceCRoundROut.OLong);
            Hoop.CopyFrom(sTIBraceCRoundROut.Hoop);
        }
        public override String CreateKey()
        {
            // Joins the two strings with an underscore, so bar text A and hoop text B give A_B;
            // both parts must be set.
            return OLongString + "_" + HoopString;
        }
        public static Double GetHoopρv(Int32 hc, Int32 hd, Int32 hs, Double sd, Int32 bpt)
        {
            return 0.0;
        }
    }
}
