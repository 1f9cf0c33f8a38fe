/*
 * XmlSerializer round trips show that axes keep their concrete type, and that EqualsEx tells them
 * apart by both kind and values. The test also checks that the bar layer text gives counts,
 * extreme diameters and area, and that a cross beam's merged top bars count every bar once.
 */
using System.IO;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Beam.Cross;
using RENLATIA.SydeTro.Longitudinal;
using RENLATIA.SydeTro.Rebar.Outline;
using Xunit;

namespace RENLATIA.SydeTro.Tests
{
    /// <summary>
    /// The rules of the axis and bar notation models that the document's export and import rest on.
    /// </summary>
    public class SydeTroRebarTests
    {
        public class AxisHolder
        {
            /// <summary>
            /// Axis is typed as the base LongBase, so the serializer has to write and read back the
            /// concrete subclass.
            /// </summary>
            public LongBase Axis { get; set; }
        }

        /// <summary>
        /// Writes the value to a string and reads a new instance from it, so each check compares
        /// against the object that came back.
        /// </summary>
        private static T RoundTrip<T>(T value)
        {
            var serializer = new XmlSerializer(typeof(T));
            var writer = new StringWriter();
            serializer.Serialize(writer, value);
            return (T)serializer.Deserialize(new StringReader(writer.ToString()));
        }

        [Fact]
        public void AxesKeepTheirKindAndValuesThroughXml()
        {
            var none = RoundTrip(new AxisHolder { Axis = LongNull.Instance });
            Assert.IsType<LongNull>(none.Axis);
            Assert.True(none.Axis.EqualsEx(LongNull.Instance));

            var curve = new LongCurve(new Point(0, 0, 0), new Point(6000, 0, 0), -150, 100, 200) { ArcMode = true };
            var back = RoundTrip(new AxisHolder { Axis = curve });
            Assert.True(back.Axis.EqualsEx(curve));
            // This curve differs only in the sign of its third argument, and EqualsEx tells the
            // two apart.
            Assert.False(back.Axis.EqualsEx(new LongCurve(new Point(0, 0, 0), new Point(6000, 0, 0), 150, 100, 200)));
            Assert.False(back.Axis.EqualsEx(new Line(new Point(0, 0, 0), new Point(6000, 0, 0))));

            // Taking the third point as the centre, both other points lie 1000 from it. The
            // quarter-turn sweep between them reads as an Angle of 0.25.
            var arc = RoundTrip(new AxisHolder { Axis = new Arc(new Point(1000, 0, 0), new Point(0, 1000, 0), new Point(0, 0, 0)) });
            Assert.IsType<Arc>(arc.Axis);
            Assert.Equal(1000, ((Arc)arc.Axis).Radius, 6);
            Assert.Equal(0.25, ((Arc)arc.Axis).Angle, 6);
        }

        [Fact]
        public void LayerTextGivesCountsDiametersAndSurvivesCloning()
        {
            // "/" separates the layers and "+" joins the groups within a layer, giving 2 + 2 + 4 =
            // 8 bars across 2 layers.
            var layers = new OLayerCollection("2Φ25+2Φ22/4Φ20");

            Assert.Equal(2, layers.Layers.Count);
            Assert.Equal(8, layers.GetCount());
            Assert.Equal(25, layers.GetDMax());
            Assert.Equal(20, layers.GetDMin());
            // Area is PI4 times the sum of count times diameter squared: 625 = 25², 484 = 22², 400
            // = 20².
            Assert.Equal(OutlineBase.PI4 * (2 * 625 + 2 * 484 + 4 * 400), layers.Area, 6);

            var copy = layers.Clone();
            Assert.Equal(8, copy.GetCount());
            Assert.Equal(layers.Area, copy.Area, 6);
        }

        [Fact]
        public void MergedTopBarsOfACrossBeamKeepEveryBarAndCountTheirAreaOnce()
        {
            // A local function, so each assertion reads a freshly built output object.
            STBeamCCrossROut Output() => new STBeamCCrossROut
            {
                Bwidth = 300, H = 600, ConcreteCover = 25,
                TopStartString = "2Φ25+2Φ22", TopCenterString = "2Φ25", TopEndString = "2Φ25+2Φ22",
            };

            // The merge lists the groups of all three positions: six bars of 25 and four of 22.
            Assert.Equal(10, Output().TopOLong.GetCount());
            // 6 × 625 + 4 × 484 = 3750 + 1936, each group's area counted once.
            Assert.Equal(OutlineBase.PI4 * (6 * 625 + 4 * 484), Output().TopOLongArea, 6);
        }
    }
}
