/*
 * A wall-opening material with a fixed type and a fixed display name.
 */
using System;
using RENLATIA.SydeTro.Framework;

namespace RENLATIA.SydeTro.Material
{
    [Serializable]
    public class WallHole : MaterialBase
    {
        public override MaterialType Type
        {
            get { return MaterialType.Hole_Wall; }
        }


        public override string Name
        {
            get
            {
                return "砖墙洞口";
            }
        }
    }
}
