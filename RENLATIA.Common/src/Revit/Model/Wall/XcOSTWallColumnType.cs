/*
 * Wall-column type labels: I, T, L, sloped T, corner and Null_Type.
 */
namespace RENLATIA.Common.Revit.Model.Wall
{
    public enum XcOSTWallColumnType
    {
        I_Type,

        T_Type,

        L_Type,

        SlopeT_Type,

        CornerWall_Type,

        Null_Type
    }
}
