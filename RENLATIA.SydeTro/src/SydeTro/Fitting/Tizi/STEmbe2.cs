/*
 * Embedded part on the STTiziBase model, with width, height, point P, length L, a spec, a spec
 * change type, a node offset and a position.
 */
using System.ComponentModel;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Material;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.SydeTro.Fitting.Tizi
{
    public class STEmbe2 : STTiziBase
    {
        public double Width
        { get; set; }
        public double Height
        { get; set; }
        public GePoint3d P
        { get; set; }
        public double L
        { get; set; }
        public STEmbeSpec Spec 
        { get; set; }
        public STEmbeSpecChangeType SpecChangeType
        { get; set; }
        public int NodeOffset
        { get; set; }
        public STEmbePosition Position
        { get; set; }

        /// <summary>
        /// Returns the same Category.Embe as STEmbe, so the category alone cannot tell the two
        /// classes apart.
        /// </summary>
        public override Category Category
        {
            get { return Category.Embe; }
        }
    }
}
