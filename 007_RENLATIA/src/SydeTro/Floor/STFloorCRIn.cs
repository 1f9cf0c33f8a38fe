using System;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Rebar;

namespace RENLATIA.SydeTro.Floor
{
    /// <summary>
    /// Rebar design input of the concrete floor: the bars as text (grade, diameter and spacing),
    /// bottom and top in X and Y.
    /// </summary>
    [Serializable]
    public class STFloorCRIn : BaseInput
    {
        private string _botX;
        private string _botY;
        private string _topX;
        private string _dTopX;
        private string _dTopY;

        [XmlAttribute]
        public string BotX { get => _botX; set => Set(ref _botX, value); }

        [XmlAttribute]
        public string BotY { get => _botY; set => Set(ref _botY, value); }

        [XmlAttribute]
        public string TopX { get => _topX; set => Set(ref _topX, value); }

        /// <summary>Top bars in X of a double-layer slab.</summary>
        [XmlAttribute]
        public string DTopX { get => _dTopX; set => Set(ref _dTopX, value); }

        /// <summary>Top bars in Y of a double-layer slab.</summary>
        [XmlAttribute]
        public string DTopY { get => _dTopY; set => Set(ref _dTopY, value); }
    }
}
