/*
 * Serializable AStretch kind with no members; only its runtime type distinguishes it.
 */
using System;

namespace RENLATIA.SydeTro.Rebar.Accurate
{
	[Serializable]
	public class AStretchHalfEllipse : AStretch	{
	}
}
