/*
 * Declares an empty beam interface that has no members to implement.
 */
namespace RENLATIA.Rebar.Model.Interface
{
    public interface IXcBeam
    {
    }
}
