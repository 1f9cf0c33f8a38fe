/*
 * Tests of the model's settings, relations and members. Settings and relations are round-tripped
 * through the XML serializer. Project settings are reset with Clear. Beam, brace, column, wall
 * column, cap, footing, grid and section-name objects are built in memory, sometimes attached to a
 * Document with SetOwner, and their computed members are checked.
 */
using System.IO;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Beam.Cross;
using RENLATIA.SydeTro.Beam.Rect;
using RENLATIA.SydeTro.Brace.Rect;
using RENLATIA.SydeTro.Column.Cross;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Material;
using RENLATIA.SydeTro.Relationship;
using RENLATIA.SydeTro.Wall;
using RENLATIA.XcCore;
using RENLATIA.XcFramework.SectionName;
using RENLATIA.XcFramework.STConfig;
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
        /// Writes the value to an in-memory XML string and reads it back with the same serializer,
        /// so each assertion sees only what the XML form carries and not the object that was built.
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
            // The expected top is the level's elevation plus its height: 3300 + 3000 = 6300,
            // although only Elevation and Height were written.
            Assert.Equal(6300, read.Meta.ElevationTop);
            Assert.Equal("墙配筋标准层", read.Wall.Name);
            // The beam standard storey was never set, so the read-back config leaves it null
            // rather than filling in a default level.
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
            // The serialized data joins the SID and the type name with an underscore, giving
            // "A1_P1"; the tag is asserted separately above.
            Assert.Equal("A1_P1", read.__DataForSerialization);

            // An SID may itself hold underscores; only the last part names the type.
            read = RoundTrip(new Relation { SID = "AGT2017_WallHook_Line1500", Type = RefType.NPTop });
            // The SID comes back whole with its two inner underscores, so the split falls at the
            // last underscore only.
            Assert.Equal("AGT2017_WallHook_Line1500", read.SID);
            Assert.Equal(RefType.NPTop, read.Type);
        }

        [Fact]
        public void ClearingTheProjectSettingsPutsBackTheDefaults()
        {
            var config = new ProjectConfig { BasementLayers = 2, BeamCover = 35, PJSolution = "A" };
            var defaults = new ProjectConfig();

            // Clear is expected to return every field tested here to the value a new ProjectConfig
            // has, including the string field.
            config.Clear();

            Assert.Equal(defaults.BasementLayers, config.BasementLayers);
            Assert.Equal(defaults.BeamCover, config.BeamCover);
            Assert.Equal(defaults.PJSolution, config.PJSolution);
        }

        [Fact]
        public void TheTopThroughBarsOfARectBeamSpanHoldTheBarsOfAllThreePositionsOnce()
        {
            var output = new STBeamCRectROut { TopStartString = "2Φ25", TopCenterString = "2Φ25+2Φ20", TopEndString = "2Φ25" };

            // 2Φ25 appears at the start, the centre and the end; the merged string keeps it once
            // and adds the centre's extra 2Φ20.
            Assert.Equal("2Φ25+2Φ20", output.TopOlongString);
        }

        [Fact]
        public void TheSecondValueOfTheHorizontalHoopTextIsTheHorizontalSide()
        {
            var input = new STBraceCRectRIn { TopAndBottom = 300, LeftAndRight = 400 };

            // From "100,500" the first value becomes the hoop spacing, the second replaces
            // TopAndBottom (300 to 500), and LeftAndRight stays 400.
            input.SHoopH = "100,500";

            Assert.Equal(100, input.HoopHorizontal);
            Assert.Equal(500, input.TopAndBottom);
            Assert.Equal(400, input.LeftAndRight);
        }

        [Fact]
        public void BeamAndColumnSettingsWithoutACoverTakeTheirOwnDefault()
        {
            // With no cover set and C30 concrete, the beam settings give 25 and the column
            // settings give 30, so each type keeps its own default.
            Assert.Equal(25, new RENLATIA.XcFramework.STConfig.STBeam { BetomLevel = ConcreteLevel.C30 }.BPT);
            Assert.Equal(30, new STColumnConf { BetomLevel = ConcreteLevel.C30 }.BPT);
        }

        [Fact]
        public void AWallColumnMakesItsRebarInputWhenItIsFirstNeeded()
        {
            // Reading RebarInput on a bare column already yields an object, and setting ColumnType
            // on another bare column must not throw without an owner.
            Assert.NotNull(new STWallColumn().RebarInput);
            new STWallColumn().ColumnType = STWallColumnType.端柱;

            var document = new Document();
            document.Levels.Add(new STLevel("1F", 0));
            var column = new STWallColumn
            {
                UniqueId = "C1",
                Longitudinal = new Longitudinal.Line(new Longitudinal.Point(0, 0, 0), new Longitudinal.Point(0, 0, 3000)),
            };
            // Attaching the column to the document is what gives its original input a level: the
            // same STLevel instance held in Levels, not a copy.
            column.SetOwner(document);

            Assert.Same(document.Levels[0], column.RebarInputOriginally.Level);
            Assert.Equal("1F", column.RebarInput.Level.Name);
        }

        [Fact]
        public void APolygonCapTakesItsSectionFromTheSegmentItsOwnerSidNames()
        {
            var document = new Document();
            var column = new STWallColumn { SID = "C1", UniqueId = "C1", Section = new Section.SectionCircle() };
            column.SetOwner(document);
            var cap = new Base.STCapPolygon { SID = "P1", UniqueId = "P1", OwnerSID = "C1" };
            cap.SetOwner(document);

            // The cap has no section of its own; GetSection finds the column whose SID is "C1" and
            // returns that column's section instance.
            Assert.Same(column.Section, cap.GetSection());
        }

        [Fact]
        public void CrossColumnOutputsOfDifferentInputsHaveDifferentKeys()
        {
            string Key(double area)
            {
                var column = new STColumnCCross { RebarInput = new STColumnCCrossRIn { AreaM = area, H0M = 550 } };
                // Each key is made by an output whose owner's input differs only in AreaM, 1200
                // against 1500, with H0M 550 in both.
                return new STColumnCCrossROut { Owner = column }.CreateKey();
            }

            Assert.NotEqual(Key(1200), Key(1500));
        }

        [Fact]
        public void ANewSingleFootingHasNoColumnCup()
        {
            Assert.False(new RENLATIA.SydeTro.Base.STFootingSingle().HasColumnCup);
        }

        [Fact]
        public void AGridIsEqualToItself()
        {
            var grid = new STGrid();

            // IsEquals called with the grid itself is expected to return true.
            Assert.True(grid.IsEquals(grid));
        }

        [Fact]
        public void AWallColumnKeepsTheOriginalInputItIsGiven()
        {
            var document = new Document();
            document.Levels.Add(new STLevel("1F", 0));
            var column = new STWallColumn
            {
                UniqueId = "C1",
                Longitudinal = new Longitudinal.Line(new Longitudinal.Point(0, 0, 0), new Longitudinal.Point(0, 0, 3000)),
            };
            // Outside a document the column has no level, and its original input has none either.
            Assert.Null(column.RebarInputOriginally.Level);
            column.SetOwner(document);
            var input = new STWallColumnRIn();
            input.Hoops.Add(new STWallColumnHoop { GraphEdgeId = 3 });

            // The new input holds one hoop, with edge id 3, and is set after the column has joined
            // the document.
            column.RebarInputOriginally = input;

            Assert.Same(input, column.RebarInputOriginally);
            // RebarInput must expose that same single hoop, so the working input follows the
            // original that was set.
            Assert.Equal(3, Assert.Single(column.RebarInput.Hoops).GraphEdgeId);
        }

        [Fact]
        public void AWallColumnEdgeWithoutAColumnTakesTheWallEdgeFlag()
        {
            // As when the edge is read back from a file, where its column is not written.
            var edge = new STWallColumnEdge { IsWallEdge = true };
            edge.IsWallEdge = false;

            Assert.True(edge.IsAssert());
        }

        [Fact]
        public void MergingTheTopBarsOfACrossBeamLeavesItsInputLayerAsItWas()
        {
            var output = new STBeamCCrossROut { Bwidth = 300, H = 600, ConcreteCover = 25, TopStartString = "2Φ25+3Φ25" };
            // The start layer is read before TopOLong is first used, so the count below checks
            // that merging did not change it.
            var start = output.TopStart;

            // The two entries of one key merge into one of five bars; the input layer still holds five.
            Assert.Equal(5, output.TopOLong.GetCount());
            // 2Φ25 + 3Φ25 share one key and merge into 2 + 3 = 5 bars in the merged layer, while
            // the start layer also still counts five.
            Assert.Equal(5, start.GetCount());
        }

        [Fact]
        public void ASectionWhoseValueNoChildTypeNamesFindsNoName()
        {
            var child = new SectionNameChildType { Types = "200", SectionParms = new Utils.ControledObservableCollection<SectionNameParam>() };
            var type = new SectionNameType { PropertyName = "Bwidth", SectionChildTypes = new Utils.ControledObservableCollection<SectionNameChildType> { child } };

            // The only child type lists "200", while the section's Bwidth is 300, so Find matches
            // no child and returns null.
            Assert.Null(type.Find(new Section.SectionFrame { Hheight = 600, Bwidth = 300, Tw = 10, Tf = 16 }));
            type.PropertyName = null;
            type.MustExistPropertyName = "Bwidth**&&300";
            // With no PropertyName and a must-exist rule in its place, Find still returns null for
            // the same section.
            Assert.Null(type.Find(new Section.SectionFrame { Hheight = 600, Bwidth = 300, Tw = 10, Tf = 16 }));
        }
    }
}
