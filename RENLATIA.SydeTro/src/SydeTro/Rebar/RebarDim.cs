using System;

namespace RENLATIA.SydeTro.Rebar
{
	/// <summary>
	/// One value of a rebar collection's rule, with what it stands for.
	/// </summary>
	[Serializable]
	public class RebarDim
	{
		public RebarDim()
		{
		}

		public RebarDim(int value, DimType type)
		{
			Value = value;
			Type = type;
		}

		public int Value { get; set; }

		public DimType Type { get; set; }
	}
}
