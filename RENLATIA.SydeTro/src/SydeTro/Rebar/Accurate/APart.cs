/*
 * Abstract base for the pieces that ALongitudinal chains together.
 */
namespace RENLATIA.SydeTro.Rebar.Accurate
{
	public abstract class APart : AccurateBase	{
	}
}
