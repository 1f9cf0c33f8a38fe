using System.Xml.Serialization;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Rebar.Accurate;

namespace RENLATIA.SydeTro.Rebar.R3D
{
    /// <summary>
    /// Common base for stirrups; diameter and grade are copied from the accurate rebar when it is
    /// built.
    /// </summary>
    public abstract class RRebarHoop : RRebar
    {

        /// <summary>
        /// The parameterless constructor exists only for XML serialization.
        /// </summary>
        [System.Obsolete("仅供XML序列化使用")]
        public RRebarHoop() { }
        public RRebarHoop(STModelObject model, AccurateBase aRebar, GeDirection3d normal) : base(model)
        {
            Diameter = aRebar.Diameter;
            Grade = aRebar.Grade;
            Normal = normal;
        }
    }
}
