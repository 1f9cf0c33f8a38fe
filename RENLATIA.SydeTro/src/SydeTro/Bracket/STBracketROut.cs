/*
 * Holds the rebar result for a bracket: top longitudinal layers split into start, center and end,
 * a bottom layer collection, waist bars, a hoop, and six crack-width values shown under the 裂缝
 * category. Each rebar part has a string property that parses through the part's string
 * constructor and prints through ToString. Those strings are marked XmlIgnore and SoapIgnore, so
 * XML carries the part objects themselves. The Area and R members read straight through to the
 * stored parts. TopOLong merges the three top segments through BaseOutput.GetOlong on every read,
 * so it is not cached.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Rebar.Outline;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.SydeTro.Bracket
{
    [Serializable]
    public class STBracketROut : BaseOutput
    {
        private OLayerCollection _topStart;
        private OLayerCollection _topCenter;
        private OLayerCollection _topEnd;
        private OLayerCollection _bot;
        private OLongitudinal _oWaist;
        private OHoop _oHoop;
        private double _wTopStart;
        private double _wTopCenter;
        private double _wTopEnd;
        private double _wBotStart;
        private double _wBotCenter;
        private double _wBotEnd;

        /// <summary>
        /// True only when the merged top bars, the bottom layers, the waist and the hoop are all
        /// empty, so one non-empty part makes the whole output non-empty.
        /// </summary>
        [field: NonSerialized]
        public override Boolean IsEmpty => TopOLong.IsEmpty &&
                                          Bot.IsEmpty &&
                                          Waist.IsEmpty &&
                                          Hoop.IsEmpty;
        public OLayerCollection TopStart
        {
            set=> _topStart=value;
            get => _topStart ;
        }

        [XmlIgnore, SoapIgnore]
        public string TopStartString
        {
            // Replaces the whole collection with a newly parsed one rather than updating the
            // current instance, so any code still holding the old collection no longer sees this
            // output's value.
            set => TopStart = new OLayerCollection(value);
            get => TopStart.ToString();
        }
        [field: NonSerialized]
        public double TopStartArea=>TopStart.Area;
        [field: NonSerialized]
        public double TopStartR => TopStart.R;
        public OLayerCollection TopCenter
        {
            set => _topCenter=value;
            get => _topCenter;
        }
        [XmlIgnore, SoapIgnore]
        public String TopCenterString
        {
            set => TopCenter = new OLayerCollection(value);
            get => TopCenter.ToString();
        }
        [field: NonSerialized]
        public double TopCenterArea => TopCenter.Area;
        [field: NonSerialized]
        public double TopCenterR => TopCenter.R;
        public OLayerCollection TopEnd
        {
            set => _topEnd=value;
            get => _topEnd;
        }

        [XmlIgnore, SoapIgnore]
        public string TopEndString
        {
            set => TopEnd = new OLayerCollection(value);
            get => TopEnd.ToString();
        }
        [field: NonSerialized]
        public double TopEndArea => TopEnd.Area;
        [field: NonSerialized]
        public double TopEndR => TopEnd.R;
        [field: NonSerialized]
        public OLongitudinalCollection TopOLong => GetOlong(TopEnd, TopCenter, TopStart);
        [field: NonSerialized]
        public String TopOlongString => TopOLong.ToString();
        [field: NonSerialized]
        public double TopOLongArea => TopOLong.Area;
        public OLayerCollection Bot
        {
            set => _bot=value;
            get => _bot;
        }

        [XmlIgnore, SoapIgnore]
        public string BotString
        {
            // Same pattern as the top strings: a new OLayerCollection parsed from the text
            // replaces the current bottom layers.
            set => Bot = new OLayerCollection(value);
            get => Bot.ToString();
        }
        [field: NonSerialized]
        public double BotArea => Bot.Area;
        [field: NonSerialized]
        public double BotR => Bot.R;
        public OLongitudinal Waist
        {
            set => _oWaist=value;
            get => _oWaist;
        }

        [XmlIgnore, SoapIgnore]
        public string WaistString
        {
            // The waist is a single OLongitudinal, not a layer collection, so it parses through
            // OLongitudinal's string constructor.
            set => Waist = new OLongitudinal(value);
            get => Waist.ToString();
        }
        [field: NonSerialized]
        public double WaistArea => Waist.Area;
        [field: NonSerialized]
        public double WaistR => Waist.R;
        public OHoop Hoop
        {
            set => _oHoop=value;
            get => _oHoop;
        }

        [XmlIgnore, SoapIgnore]
        public string HoopString
        {
            set => Hoop = new OHoop(value);
            get => Hoop.ToString();
        }

        /// <summary>
        /// These three expose the hoop's RCommon, RAdditional and RS directly, so they need Hoop to
        /// be set.
        /// </summary>
        public double HoopR1 => Hoop.RCommon;
        public double HoopR2 => Hoop.RAdditional;
        public string HoopRS => Hoop.RS;


        /// <summary>
        /// The six crack widths are plain stored values. Nothing in this class computes them, and
        /// CopyFrom leaves them unchanged.
        /// </summary>
        [DisplayName("梁面跨首裂缝"), Category("裂缝")]
        public double WTopStart
        {
            set { _wTopStart = value; }
            get { return _wTopStart; }
        }

        [DisplayName("梁面跨中裂缝"), Category("裂缝")]
        public double WTopCenter
        {
            set { _wTopCenter = value; }
            get { return _wTopCenter; }
        }
        [DisplayName("梁面跨尾裂缝"), Category("裂缝")]
        public double WTopEnd
        {
            set { _wTopEnd = value; }
            get { return _wTopEnd; }
        }


        [DisplayName("梁底跨首裂缝"), Category("裂缝")]
        public double WBotStart
        {
            set { _wBotStart = value; }
            get { return _wBotStart; }
        }
        [DisplayName("梁底跨中裂缝"), Category("裂缝")]
        public double WBotCenter
        {
            set { _wBotCenter = value; }
            get { return _wBotCenter; }
        }
        [DisplayName("梁底跨尾裂缝"), Category("裂缝")]
        public double WBotEnd
        {
            set { _wBotEnd = value; }
            get { return _wBotEnd; }
        }


		
        private OLongitudinalCollection GetTopOLongOrEmpty()
        {

            OLongitudinalCollection result;
            try
            {
                OLayerCollection xtopEnd = this.TopEnd;
                OLayerCollection xtopCenter = this.TopCenter;
                OLayerCollection xtopStart = this.TopStart;
                result = BaseOutput.GetOlong(xtopEnd, xtopCenter, xtopStart);
            }
            catch (Exception)
            {
                OLongitudinalCollection olongitudinalCollection = new OLongitudinalCollection();
                result = olongitudinalCollection;
            }
            return result;
        }
        /// <summary>
        /// Gives fixed values whatever the hoop is: 100 for the compact spacing and 150 for the
        /// normal spacing.
        /// </summary>
        public override void GetHoopSpace(out int spaceCompact, out int space)
        {
            spaceCompact = 100;
            space = 150;
        }
        public override void CopyFrom(BaseOutput obj)
        {
            // The direct cast throws InvalidCastException when obj is another BaseOutput type.
            // Each part is then copied into the existing instance here rather than replaced, so
            // all six parts on both objects must already be non-null.
            STBracketROut sTIBracketROut = (STBracketROut)obj;
            this.TopStart.CopyFrom(sTIBracketROut.TopStart);
            this.TopCenter.CopyFrom(sTIBracketROut.TopCenter);
            this.TopEnd.CopyFrom(sTIBracketROut.TopEnd);
            this.Bot.CopyFrom(sTIBracketROut.Bot);
            this.Hoop.CopyFrom(sTIBracketROut.Hoop);
            this.Waist.CopyFrom(sTIBracketROut.Waist);
        }

		
	}
}
