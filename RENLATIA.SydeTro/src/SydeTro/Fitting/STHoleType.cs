/*
 * Hole kinds with explicit codes 0 to 7, in declared order.
 */
namespace RENLATIA.SydeTro.Fitting
{
    public enum STHoleType
    {
        圆孔 = 0,        
        方孔 = 1,
        多边形孔 = 2,
        CGK = 3,
        TGD = 4,
        JXD = 5,
        YJLDGD = 6,
        ZGK = 7,
    }
}
