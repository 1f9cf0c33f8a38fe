/*
 * Wall shape labels: corner, T, I, sloped T and sloped corner.
 */
namespace RENLATIA.Common.Revit.Model.Wall
{
    public enum XcOSTWallType
    {
        WallCorner,

        TShape,

        IShape,

        SlopeTShape,

        SlopeWallCorner
    }
}
