/*
 * Describes a vertical band; ElevationTop is Elevation plus Height, so 3 and 3.6 give 6.6.
 */
namespace RENLATIA.SydeTro.XcAnalysis.Model
{
    public class LayerRelation
    {
        public double Elevation { get; set; }

        public double Height { get; set; }

        public double ElevationTop
        {
            get
            {
                return Elevation + Height;
            }
        }
    }
}
