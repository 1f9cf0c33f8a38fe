using System;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Rebar.Outline;

namespace RENLATIA.SydeTro.Floor
{
    /// <summary>
    /// Rebar design input of the concrete floor: the bars (grade, diameter and spacing), bottom and
    /// top in X and Y.
    /// </summary>
    [Serializable]
    public class STFloorCRIn : BaseInput
    {
        private OCHoop _botX;
        private OCHoop _botY;
        private OCHoop _topX;
        private OCHoop _dTopX;
        private OCHoop _dTopY;

        public OCHoop BotX { get => _botX; set => Set(ref _botX, value); }

        public OCHoop BotY { get => _botY; set => Set(ref _botY, value); }

        public OCHoop TopX { get => _topX; set => Set(ref _topX, value); }

        /// <summary>Top bars in X of a double-layer slab.</summary>
        public OCHoop DTopX { get => _dTopX; set => Set(ref _dTopX, value); }

        /// <summary>Top bars in Y of a double-layer slab.</summary>
        public OCHoop DTopY { get => _dTopY; set => Set(ref _dTopY, value); }
    }
}
