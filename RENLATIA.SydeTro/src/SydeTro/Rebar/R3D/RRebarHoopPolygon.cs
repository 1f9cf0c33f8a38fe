/*
 * Abstract base for polygonal hoops; it only forwards the two constructors of RRebarHoop and adds
 * no members of its own.
 */
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Rebar.Accurate;

namespace RENLATIA.SydeTro.Rebar.R3D
{
    public abstract class RRebarHoopPolygon : RRebarHoop
    {
        [System.Obsolete("仅供XML序列化使用")]
        public RRebarHoopPolygon() { }
        public RRebarHoopPolygon(STModelObject model, AccurateBase aRebar, GeDirection3d normal) : base(model, aRebar, normal) { }
    }
}
