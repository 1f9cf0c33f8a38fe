/*
 * Slab geometry: the shared profile, faces and solid, plus a Thickness that starts at 0.
 */
namespace RENLATIA.Rebar.Model.Geometry
{
    public class XcSlabGeometry : XcElemGeometry
    {
        public double Thickness
        {
            get;
            set;
        }
        public XcSlabGeometry() : base()
        {
            Thickness = 0;
        }

    }
}
