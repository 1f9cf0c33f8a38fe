/*
 * Where a bar carries hooks: both ends, start only, end only, or none.
 */
namespace RENLATIA.Rebar.Model.Slab
{
    public enum HookLocation
    {
        BothSides,
        StartSide,
        EndSide,
        None
    }
}
