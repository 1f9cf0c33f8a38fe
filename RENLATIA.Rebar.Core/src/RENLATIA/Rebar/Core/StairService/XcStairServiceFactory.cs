/*
 * Declares a public class with no members.
 */
using RENLATIA.Rebar.Model.Stair;

namespace RENLATIA.Rebar.Core.StairService
{
    public class XcStairServiceFactory
    {
    }
}
