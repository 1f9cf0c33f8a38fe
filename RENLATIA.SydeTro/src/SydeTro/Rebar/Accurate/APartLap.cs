/*
 * A lap piece. LapType is virtual so that a derived lap can override it.
 */
namespace RENLATIA.SydeTro.Rebar.Accurate
{
	public class APartLap : APart	{
		public virtual LapType LapType { get; set; }
	}
}
