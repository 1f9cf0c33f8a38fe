using System;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Rebar.Outline;

namespace RENLATIA.SydeTro.Floor
{
    /// <summary>
    /// Rebar design result of the concrete floor: the bottom and top bars in X and Y.
    /// </summary>
    [Serializable]
    public class STFloorCROut : BaseOutput
    {
        private OCHoop _botX = new OCHoop();
        private OCHoop _botY = new OCHoop();
        private OCHoop _topX = new OCHoop();
        private OCHoop _topY = new OCHoop();

        public OCHoop BotX { get => _botX; set => _botX = value; }

        public OCHoop BotY { get => _botY; set => _botY = value; }

        public OCHoop TopX { get => _topX; set => _topX = value; }

        public OCHoop TopY { get => _topY; set => _topY = value; }

        [XmlIgnore, SoapIgnore]
        public override bool IsEmpty => IsNull(BotX) && IsNull(BotY) && IsNull(TopX) && IsNull(TopY);

        /// <summary>The bottom bars give the spacings: X as the compact one, Y as the normal one.</summary>
        public override void GetHoopSpace(out int spaceCompact, out int space)
        {
            spaceCompact = BotX?.Space ?? 0;
            space = BotY?.Space ?? 0;
        }

        /// <summary>Takes copies of the bars of obj, which must be an STFloorCROut.</summary>
        public override void CopyFrom(BaseOutput obj)
        {
            var other = (STFloorCROut)obj;
            BotX = MySerializer.CloneFromXMLSerialize(other.BotX);
            BotY = MySerializer.CloneFromXMLSerialize(other.BotY);
            TopX = MySerializer.CloneFromXMLSerialize(other.TopX);
            TopY = MySerializer.CloneFromXMLSerialize(other.TopY);
        }

        private static bool IsNull(OCHoop bar) => bar == null || bar.IsNull;
    }
}
