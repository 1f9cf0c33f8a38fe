/*
 * Enumerates stair type labels, including two-direction variants, with Unknow as the final member.
 */
namespace RENLATIA.Rebar.Model.Stair
{
    public enum XcStairType
    {
        AType,

        BType,

        CType,

        DType,

        EType,

        TwoDirectionAType,

        TwoDirectionBType,

        TwoDirectionCType,

        TwoDirectionDType,

        Type2,

        Type3,

        Type5,

        Unknow
    }
}
