namespace RENLATIA.SydeTro.Rebar
{
	/// <summary>
	/// What the value of a RebarDim stands for in a rebar collection's rule.
	/// </summary>
	public enum DimType
	{
		/// <summary>
		/// 直径界限: a bound (smallest or largest) of the diameters for the width
		/// </summary>
		D,
		/// <summary>
		/// 直径界限: a bound of the diameters for the height
		/// </summary>
		H,
		/// <summary>
		/// 最优宽度
		/// </summary>
		WidthPerfect,
		/// <summary>
		/// 最优高度
		/// </summary>
		HeightPerfect,
		/// <summary>
		/// 根数起始值
		/// </summary>
		NumberSeed,
	}
}
