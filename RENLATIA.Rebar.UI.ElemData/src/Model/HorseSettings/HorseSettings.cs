namespace RENLATIA.Rebar.UI.ElemData.Model.HorseSettings
{
    /// <summary>
    /// A slab's type I horse bar: its top, side and bottom cross bars and a remark.
    /// </summary>
    public class HorseSettings
    {
        public int ElemID { get; set; }

        public string TopMessage { get; set; }

        public string TopString { get; set; }

        public string SideString { get; set; }

        public string bottomString { get; set; }

        /// <summary>
        /// The horse bars set for a slab, one a type.
        /// </summary>
        public class HorseSettingType
        {
            public HorseSettings Horeses { get; set; }

            public HorseSettingsII HoreseIIs { get; set; }

            public HorseSettingsIII HoreseIIIs { get; set; }
        }
    }

    /// <summary>
    /// A slab's type II horse bar.
    /// </summary>
    public class HorseSettingsII : HorseSettings
    {
    }

    /// <summary>
    /// A slab's type III horse bar.
    /// </summary>
    public class HorseSettingsIII : HorseSettings
    {
    }
}
