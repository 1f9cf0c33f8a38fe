/*
 * Checks the element-data database on a model saved by SavedModel. The connection string comes
 * from XcRevitGlobleData.GetDBConnectString, and the first insert leaves Tower.db3 beside
 * Tower.rvt. RalvoZaBll and XcHostBll write, replace and delete rows there. Curve and shape bar
 * data become Rebar elements on a wall, and their converted rows go into the same database. The
 * constructor binds a text shared parameter to the rebar category and adds the host wall the bar
 * tests use. xUnit makes a new instance for each test, so each test starts with an empty folder
 * and database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using RENLATIA.Common.Helper;
using RENLATIA.Common.Revit;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.DBHelper;
using RENLATIA.Rebar.App.Tests;
using RENLATIA.Rebar.Count.Bll;
using Xunit;

namespace RENLATIA.Rebar.UI.ElemData.Tests
{
    /// <summary>
    /// Bars in the document: its element-data database, made beside the model file with its tables
    /// on first use, bar and host rows recorded there and deleted again; bar data made into bars.
    /// </summary>
    public class BarsInTheDocumentTests : SavedModel
    {
        /// <summary>
        /// The same folder the base class made, read back from the model path because the base
        /// keeps its own field private.
        /// </summary>
        private readonly string folder;
        private readonly Wall wall;
        private readonly string connection;

        public BarsInTheDocumentTests()
        {
            folder = Path.GetDirectoryName(doc.PathName);
            // One connection string for every business object here, so all of them read and write
            // the same file.
            connection = XcRevitGlobleData.GetDBConnectString(doc);
            // The project binds the bar-kind parameter to the rebar category.
            string shared = Path.Combine(folder, "shared.txt");
            // An empty file is written first so that OpenSharedParameterFile has a file to open
            // and create the group and definition in.
            File.WriteAllText(shared, string.Empty);
            doc.Application.SharedParametersFilename = shared;
            // The text definition is the one the curve-data test reads back through
            // LookupParameter, where the bar's Name lands.
            var definition = doc.Application.OpenSharedParameterFile().Groups.Create("钢筋").Definitions.Create(new ExternalDefinitionCreationOptions("钢筋类型", ParameterType.Text));
            var categories = new CategorySet();
            categories.Insert(Category.GetCategory(doc, BuiltInCategory.OST_Rebar));
            // An instance binding to the rebar category, so every bar made later carries the
            // parameter.
            doc.ParameterBindings.Insert(definition, new InstanceBinding(categories), BuiltInParameterGroup.PG_DATA);
            // The wall is added inside its own transaction through Make and hosts every bar the
            // data tests create.
            wall = Make(() => doc.Add(new Wall(doc)));
        }

        /// <summary>
        /// HostName is "Q" plus the host id (301 gives "Q301", which the report read checks).
        /// Diameter 12 and count 5 are the same for every row.
        /// </summary>
        private static RalvoZaDB Row(int host, string name, string uniqueId) =>
            new RalvoZaDB { HostId = host, HostName = "Q" + host, RebarName = name, RebarDiameter = 12, RebarUniqeId = uniqueId, RebarCount = 5 };

        /// <summary>
        /// Hides SavedModel.Rows. It sorts by unique id and flattens each row to
        /// "HostId|RebarName|RebarUniqeId", so the checks compare plain strings whatever order the
        /// rows come back in.
        /// </summary>
        private new string[] Rows() => new RalvoZaBll(connection).GetAllRebars().OrderBy(r => r.RebarUniqeId).Select(r => r.HostId + "|" + r.RebarName + "|" + r.RebarUniqeId).ToArray();

        [Fact]
        public void BarAndHostRowsGoIntoTheDatabaseBesideTheModel()
        {
            // With a null deletion list, Insert only writes and returns the number of rows
            // written, here 2.
            Assert.Equal(2, new RalvoZaBll(connection).Insert(null, new List<RalvoZaDB> { Row(301, "水平筋", "b-1"), Row(302, "竖向筋", "b-2") }));
            Assert.Equal(1, new XcHostBll(connection).Insert(new List<XcHost> { new XcHost { m_ID = 1, m_strElementType = "墙", m_iElementID = 301, m_dGL = 2.5, m_Spec_large = "C12" } }));

            // The database takes the model file's name with a .db3 extension.
            Assert.True(File.Exists(Path.Combine(folder, "Tower.db3")));
            Assert.Equal(new[] { "301|水平筋|b-1", "302|竖向筋|b-2" }, Rows());
            var read = new RalvoZaBll(connection).GetReportRebarData().Single(r => r.RebarUniqeId == "b-1");
            Assert.Equal(new object[] { "Q301", 12.0, 5 }, new object[] { read.HostName, read.RebarDiameter, read.RebarCount });
            // The host's element id goes into the 构件ID column. Appending "" turns the scalar,
            // whatever its type, into a string.
            Assert.Equal("301", new XcSQLiteHelper(connection).ExecuteScalar("SELECT 构件ID FROM HostProperty") + "");
            // The large-core bars stay in their own columns; the host has no 板负筋 values.
            Assert.Equal("2.5|C12||", new XcSQLiteHelper(connection).ExecuteScalar("SELECT 大芯模钢筋长度 || '|' || 大芯模钢筋规格 || '|' || ifnull(板负筋长度, '') || '|' || ifnull(板负筋规格, '') FROM HostProperty") + "");
        }

        [Fact]
        public void RowsAreReplacedByHostAndDeletedByBarUniqueId()
        {
            var bll = new RalvoZaBll(connection);
            // Two of the three rows share host 301, so replacing that host must drop both of them.
            bll.Insert(null, new List<RalvoZaDB> { Row(301, "水平筋", "b-1"), Row(301, "拉筋", "b-2"), Row(302, "竖向筋", "b-3") });

            // Saving host 301 again replaces its rows, and leaves the other host's.
            Assert.Equal(4, bll.Insert(new List<XcDelRebarDataModel> { new XcDelRebarDataModel { HostID = 301 } }, null));
            Assert.Equal(new[] { "302|竖向筋|b-3" }, Rows());

            // b-44 begins with b-4, so its survival shows the delete matches whole unique ids
            // rather than prefixes.
            bll.Insert(null, new List<RalvoZaDB> { Row(303, "竖向筋", "b-4"), Row(303, "竖向筋", "b-44") });
            // Returns 2: b-3 from before and b-4.
            Assert.Equal(2, bll.DeleteByRebarUniqueId(new List<string> { "b-3", "b-4" }));
            Assert.Equal(new[] { "303|竖向筋|b-44" }, Rows());
            // No row has id 7, so nothing is deleted and the count is 0.
            Assert.Equal(0, bll.DeleteByRebarId(new List<int> { 7 }));
        }

        /// <summary>
        /// A static line shared by both bar tests. The Same check later requires the bar to return
        /// this very instance as its centerline.
        /// </summary>
        private static readonly Line Profile = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(10, 0, 0));

        [Fact]
        public void CurveDataBecomesABarOnItsHostAndItsRowIsRecorded()
        {
            // A C bar of 20 mm, a 90 degree start hook turned right, and 5 positions over an array
            // length of 2 with the last bar left out.
            var data = new RalvoZaDataForCurve
            {
                Name = "水平筋", HostId = wall.Id, BarType = new RalvoZaGeo("C", 20), RebarProfile = { Profile }, Normal = XYZ.BasisY,
                HookS = new RalvoZaHook(90, 12) { HookOrientation = RebarHookOrientation.Right },
                Count = 5, ArrayLength = 2, IsBarsOnNormalSide = true, IsIncludeFirstBar = true, IsIncludeLastBar = false
            };

            // CreateInstance runs inside a transaction of its own through Make.
            var rebar = Make(() => data.CreateInstance(doc));

            Assert.Same(rebar, doc.GetElement(rebar.Id));
            Assert.Equal(wall.Id, rebar.GetHostId());
            // BarDiameter is in feet; times 304.8 gives millimetres, so 20.
            Assert.Equal(20, ((RebarBarType)doc.GetElement(rebar.GetTypeId())).BarDiameter * 304.8, 6);
            Assert.Same(Profile, rebar.GetCenterlineCurves(false, true, true).Single());
            // The 90 degrees given to the hook read back as π/2 radians.
            Assert.Equal(Math.PI / 2, ((RebarHookType)doc.GetElement(rebar.GetHookTypeId(0))).HookAngle, 6);
            // Only the start hook was set, so end index 1 has no hook type.
            Assert.Equal(new object[] { RebarHookOrientation.Right, ElementId.InvalidElementId }, new object[] { rebar.GetHookOrientation(0), rebar.GetHookTypeId(1) });
            // Setting a count of 5 gives the fixed-number layout.
            Assert.Equal(new object[] { RebarLayoutRule.FixedNumber, 5, 2.0, true, true, false },
                new object[] { rebar.LayoutRule, rebar.NumberOfBarPositions, rebar.ArrayLength, rebar.BarsOnNormalSide, rebar.IncludeFirstBar, rebar.IncludeLastBar });
            Assert.Equal("水平筋", rebar.LookupParameter("钢筋类型").AsString());

            var bll = new RalvoZaBll(connection);
            Assert.Equal(1, bll.Insert(null, new List<RalvoZaDB> { data.ConvertModel() }));
            var row = bll.GetAllRebars().Single();
            // RebarLength is the profile length in millimetres: 10 ft × 304.8 = 3048.0.
            Assert.Equal(new object[] { wall.Id.IntegerValue, rebar.UniqueId, "水平筋", 20.0, 5, 3048.0 },
                new object[] { row.HostId, row.RebarUniqeId, row.RebarName, row.RebarDiameter, row.RebarCount, row.RebarLength });
        }

        [Fact]
        public void ShapeDataTakesItsShapeWhereTheDocumentHasItElseItsCurves()
        {
            // Count 1 with an origin and two box vectors. YVec is BasisZ, so the shape box stands
            // vertically.
            var data = new RalvoZaDataForShape("箍筋")
            {
                Shape = "T1", HostId = wall.Id, BarType = new RalvoZaGeo("C", 10), RebarProfile = { Profile },
                Origin = XYZ.Zero, XVec = XYZ.BasisX, YVec = XYZ.BasisZ, Count = 1
            };

            // Shape T1 is not yet in the document, so this bar follows the profile curves and has
            // no shape id.
            var alongCurves = Make(() => data.CreateInstance(doc));
            // Adding T1 with the stirrup style makes the next CreateInstance find it by name.
            var shape = Make(() => doc.Add(new RebarShape(doc) { Name = "T1", RebarStyle = RebarStyle.StirrupTie }));
            var ofShape = Make(() => data.CreateInstance(doc));

            Assert.Equal(new object[] { ElementId.InvalidElementId, 1 }, new object[] { alongCurves.RebarShapeId, alongCurves.GetCenterlineCurves(false, true, true).Count });
            Assert.Equal(new object[] { shape.Id, RebarStyle.StirrupTie, RebarLayoutRule.Single }, new object[] { ofShape.RebarShapeId, ofShape.Style, ofShape.LayoutRule });
            Assert.Same(data.YVec, ofShape.BoxYVec);
            // Both bars use the same grade and diameter and share one bar type.
            Assert.Equal(alongCurves.GetTypeId(), ofShape.GetTypeId());
            // ConvertModel takes the unique id of the bar made last, not the first one.
            Assert.Equal(ofShape.UniqueId, data.ConvertModel().RebarUniqeId);
        }
    }
}
