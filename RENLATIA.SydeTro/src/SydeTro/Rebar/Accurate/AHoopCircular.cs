/*
 * Circular hoop located by centre X, Y with CircularDiameter and counted as one leg; its label
 * appends level number and bar diameter.
 */
using RENLATIA.XcGeometry;
namespace RENLATIA.SydeTro.Rebar.Accurate
{
    /// <summary>
    /// 圆形箍
    /// </summary>
    public class AHoopCircular : AHoop
    {
        public AHoopCircular() { }
        public override int Legcount { get { return 1; } }

        public double X { get; set; }

        public double Y { get; set; }

        public double CircularDiameter { get; set; }

        public override string ToString()
        {
            return "螺旋箍筋 " + ((int)this.Level) + this.Diameter;
        }
    }
}
