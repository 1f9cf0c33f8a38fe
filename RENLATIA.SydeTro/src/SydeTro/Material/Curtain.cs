/*
 * A curtain material that defines only its type and keeps the base's settable Name.
 */
using System;
using RENLATIA.SydeTro.Framework;

namespace RENLATIA.SydeTro.Material
{
    [Serializable]
    public class Curtain : MaterialBase
    {
        public override MaterialType Type
        {
            get { return MaterialType.Curtain; }
        }
    }
}
