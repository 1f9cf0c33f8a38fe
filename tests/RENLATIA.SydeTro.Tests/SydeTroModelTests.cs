using System.IO;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Relationship;
using Xunit;

namespace RENLATIA.SydeTro.Tests
{
    /// <summary>
    /// The storey settings, the project settings and the relations as the document's export writes
    /// them and its import reads or resets them.
    /// </summary>
    public class SydeTroModelTests
    {
        /// <summary>
        /// Uses the plain XmlSerializer that the export and import go through.
        /// </summary>
        static T RoundTrip<T>(T value)
        {
            var serializer = new XmlSerializer(typeof(T));
            using (var writer = new StringWriter())
            {
                serializer.Serialize(writer, value);
                using (var reader = new StringReader(writer.ToString()))
                    return (T)serializer.Deserialize(reader);
            }
        }

        [Fact]
        public void StoreyConfigKeepsItsStandardStoreysAndRebarGrades()
        {
            var config = new StoreyConfig
            {
                Meta = new StoreyConfig.Level { Index = 2, Name = "构造标准层", Elevation = 3300, Height = 3000 },
                Wall = new StoreyConfig.Level { Index = 1, Name = "墙配筋标准层" },
                RLevelMainBeam = Rebar.Level.HRB335,
            };

            var read = RoundTrip(config);

            Assert.Equal(2, read.Meta.Index);
            Assert.Equal("构造标准层", read.Meta.Name);
            // The top is elevation plus height: 3300 + 3000 = 6300.
            Assert.Equal(6300, read.Meta.ElevationTop);
            Assert.Equal("墙配筋标准层", read.Wall.Name);
            // A level that was not set is read back as null.
            Assert.Null(read.Beam);
            Assert.Equal(Rebar.Level.HRB335, read.RLevelMainBeam);
        }

        [Fact]
        public void ARelationIsReadBackFromItsDataAttribute()
        {
            var relation = new Relation { SID = "A1", Tag = "B2", Type = RefType.P1 };

            var read = RoundTrip(relation);

            Assert.Equal("A1", read.SID);
            Assert.Equal("B2", read.Tag);
            Assert.Equal(RefType.P1, read.Type);
            // The attribute holds the SID and the type joined by an underscore.
            Assert.Equal("A1_P1", read.__DataForSerialization);
        }

        [Fact]
        public void ClearingTheProjectSettingsPutsBackTheDefaults()
        {
            var config = new ProjectConfig { BasementLayers = 2, BeamCover = 35, PJSolution = "A" };
            var defaults = new ProjectConfig();

            // Clear puts back the values a new instance starts with.
            config.Clear();

            Assert.Equal(defaults.BasementLayers, config.BasementLayers);
            Assert.Equal(defaults.BeamCover, config.BeamCover);
            Assert.Equal(defaults.PJSolution, config.PJSolution);
        }
    }
}
