/*
 * Adds nothing to STCap, so it inherits the pile data and Transform unchanged.
 */
namespace RENLATIA.SydeTro.Base
{
	public class STCapTriangle : STCap
	{
	}
}
