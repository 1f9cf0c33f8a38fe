namespace RENLATIA.Rebar.UI.Model.GlobalSetObject
{
    /// <summary>
    /// The settings that hold for the whole program while it runs.
    /// </summary>
    public class PvSystemSetting
    {
        /// <summary>
        /// The one instance.
        /// </summary>
        public static PvSystemSetting Instance { get; } = new PvSystemSetting();

        /// <summary>
        /// The beam bar settings.
        /// </summary>
        public BeamRebarSystemSetting BeamRebarSetting { get; } = new BeamRebarSystemSetting();

        /// <summary>
        /// The beam bar settings that hold for the whole program.
        /// </summary>
        public class BeamRebarSystemSetting
        {
            /// <summary>
            /// The index of the chosen way to work out a beam's stirrups.
            /// </summary>
            public int AFrameSetting { get; set; }
        }
    }
}
