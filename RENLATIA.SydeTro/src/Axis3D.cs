/*
 * Struct wrapping a single GeAxis3d value in one private field.
 */
using RENLATIA.XcGeometry;

internal struct Axis3D
{
    private GeAxis3d axis3D;
}
