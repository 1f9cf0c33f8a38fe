/*
 * An anchor piece that holds only an AnchorType.
 */
namespace RENLATIA.SydeTro.Rebar.Accurate
{
	public class APartAnchor : APart	{
		private AnchorType _AnchorType;

		public AnchorType AnchorType
		{
			get { return _AnchorType; }
			set { _AnchorType = value; }
		}

		/// <summary>
		/// Factory that returns a new anchor with its type already set, so callers don't need a
		/// separate assignment.
		/// </summary>
		public static APartAnchor CreateAnchor(AnchorType anchorType)
		{
			APartAnchor anchor = new APartAnchor();
			anchor.AnchorType = anchorType;
			return anchor;
		}
	}
}
