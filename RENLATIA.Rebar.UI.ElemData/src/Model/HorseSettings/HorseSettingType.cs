/*
 * Settings holder pairing a HorseRebarType with top and bottom lengths as doubles, a side length
 * kept as a string, and a message. The second constructor's parameters type, top, bottom, side and
 * message match those five properties by type.
 */
using System;

namespace RENLATIA.Rebar.UI.ElemData.Model.HorseSettings
{
    public class HorseSettingType
    {
        public HorseSettingType()
        {
            throw new ApplicationException();
        }

        public HorseSettingType(HorseRebarType type, double top, double bottom, string side, string message)
        {
            throw new ApplicationException();
        }

        public double TopLength { get; set; }
        public double BottomLength { get; set; }
        public string SideLength { get; set; }
        public string HorseMessage { get; set; }
        public HorseRebarType HorseType { get; set; }
    }
}
