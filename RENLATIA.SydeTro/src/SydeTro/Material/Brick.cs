/*
 * A brick-wall material with a fixed type and a fixed display name.
 */
using System;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.SydeTro.Material
{
    [Serializable]
    public class Brick : MaterialBase
    {

        public override MaterialType Type
        {
            get { return MaterialType.Brick; }
        }

        public override string Name
        {
            get
            {
                return "砖墙";
            }
        }
    }
}
