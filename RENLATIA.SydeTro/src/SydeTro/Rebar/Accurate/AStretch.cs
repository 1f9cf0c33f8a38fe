/*
 * Abstract AccurateBase subtype that adds no members; it groups the stretch kinds by type.
 */
namespace RENLATIA.SydeTro.Rebar.Accurate
{
	public abstract class AStretch : AccurateBase	{
	}
}
