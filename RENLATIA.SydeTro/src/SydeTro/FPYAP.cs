namespace RENLATIA.SydeTro
{
    /// <summary>
    /// 预应力钢绞线张拉控制应力限值
    /// </summary>
    public enum FpyAp
    {
        /// <summary>
        /// The numbers are labels, not the coefficients. They fall as the level number rises, from
        /// Level0=100 down to Level4=60, so a higher level number has a smaller value.
        /// </summary>
        None = 0,
        /// <summary>
        /// 0.9*fptk
        /// </summary>
        Level0 = 100,
        /// <summary>
        /// 0.9*fpyk
        /// </summary>
        Level1 = 90,
        /// <summary>
        /// 0.8*fptk
        /// </summary>
        Level2 = 80,
        /// <summary>
        /// 0.8*fpyk
        /// </summary>
        Level3 = 70,
        /// <summary>
        /// 0.75*fptk
        /// </summary>
        Level4 = 60,
        /// <summary>
        /// The place bits of the environment (EnvironmentType InSide_Damp to OutSide_SaltWater),
        /// kept above the levels.
        /// </summary>
        Location = 0x3F00,
        /// <summary>
        /// The grade bits of the environment (EnvironmentType Class1 to Class3).
        /// </summary>
        RebarLocation = 0x1C000,
    }
}
