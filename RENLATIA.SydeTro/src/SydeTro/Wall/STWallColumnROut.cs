using System;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Rebar.Outline;

namespace RENLATIA.SydeTro.Wall
{
    /// <summary>
    /// Rebar design result of the wall column: its longitudinal bars and its hoop.
    /// </summary>
    [Serializable]
    public class STWallColumnROut : BaseOutput
    {
        private OLongitudinal _olong = new OLongitudinal();
        private OHoop _hoop = new OHoop();

        public OLongitudinal OLong
        {
            get => _olong;
            set => _olong = value;
        }

        public OHoop Hoop
        {
            get => _hoop;
            set => _hoop = value;
        }

        [XmlIgnore, SoapIgnore]
        public override bool IsEmpty => (OLong == null || OLong.Count == 0) && (Hoop == null || Hoop.IsNull);

        /// <summary>Both spacings come from the hoop; no hoop gives 0.</summary>
        public override void GetHoopSpace(out int spaceCompact, out int space)
        {
            spaceCompact = Hoop?.SpaceCompact ?? 0;
            space = Hoop?.Space ?? 0;
        }

        /// <summary>Takes copies of the bars of obj, which must be an STWallColumnROut.</summary>
        public override void CopyFrom(BaseOutput obj)
        {
            var other = (STWallColumnROut)obj;
            OLong = MySerializer.CloneFromXMLSerialize(other.OLong);
            Hoop = MySerializer.CloneFromXMLSerialize(other.Hoop);
        }

        /// <summary>Empties the result: no longitudinal bars and no hoop.</summary>
        public void Clear()
        {
            OLong = new OLongitudinal();
            Hoop = new OHoop();
        }
    }
}
