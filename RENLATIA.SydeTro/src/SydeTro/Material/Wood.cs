/*
 * A timber material with a fixed type and a fixed display name.
 */
using System;

namespace RENLATIA.SydeTro.Material
{
    [Serializable]
    public class Wood :MaterialBase
    {
        public override MaterialType Type
        {
            get { return MaterialType.Wood; }
        }

        public override string Name
        {
            get
            {
                return "木材";
            }
        }
    }
}
