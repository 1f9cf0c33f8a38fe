/*
 * Node kinds; the values are implicit, so reordering the members changes their numbers.
 */
namespace RENLATIA.SydeTro.Fitting
{
    public enum STNodeType
    {
        主梁,
        次梁,
        梁,
        柱,
        板,
        墙,
        未知,
        None,
        PJD,
        PJG,
        PJJ,
        STZD
    }
}
