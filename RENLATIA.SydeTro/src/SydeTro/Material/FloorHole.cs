/*
 * A floor-opening material with a fixed type and a fixed display name.
 */
using System;
using RENLATIA.SydeTro.Framework;

namespace RENLATIA.SydeTro.Material
{
    [Serializable]
    public class FloorHole : MaterialBase
    {
        public override MaterialType Type
        {
            get { return MaterialType.Hole_Floor; }
        }

        public override string Name
        {
            get
            {
                return "楼板开洞";
            }
        }
    }
}
