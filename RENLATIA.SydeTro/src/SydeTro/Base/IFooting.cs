/*
 * Read-only view of a placed object: a location point and an angle, an owner SID, plus material,
 * longitudinal data and section.
 */
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Section;
using RENLATIA.SydeTro.Material;
using RENLATIA.SydeTro.Longitudinal;

namespace RENLATIA.SydeTro.Base
{
    public interface IFooting
    {
        double Angle { get; }

        string OwnerSID { get; }

        GePoint3d Location { get; }

        MaterialBase Material { get; }

        LongBase Longitudinal { get; }

        SectionBase Section { get; }
    }
}
