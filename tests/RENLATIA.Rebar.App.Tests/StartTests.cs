/*
 * The add-in is loaded through Host from the manifest the build writes, and the tests check the
 * ribbon and command execution against it. The first test checks that the buttons cover every
 * concrete command class in the add-in assembly. The second checks that running a command leaves
 * the document and application in XcBaseApp's field and the static holders. The third checks
 * parameter binding from the JSON parameter list. The tests share static state through
 * XcSettingUtilitys.ParameterSettingPath, which the third test swaps and puts back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RENLATIA.Common.Revit;
using RevitHost;
using Xunit;

namespace RENLATIA.Rebar.App.Tests
{
    public class StartTests
    {
        /// <summary>The manifest the build ships beside the launcher and the add-in.</summary>
        private static string Manifest
        {
            get
            {
                // The loop climbs parent folders until one holds RENLATIA.sln, so the tests must
                // run from a folder below the solution.
                var folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!File.Exists(Path.Combine(folder.FullName, "RENLATIA.sln"))) folder = folder.Parent;
                return Path.Combine(folder.FullName, "out", "0GartaBex.addin");
            }
        }

        [Fact]
        public void HostStartsTheApplicationFromTheManifestAndTheRibbonHoldsEveryCommand()
        {
            var host = new Host();

            Assert.Equal(Result.Succeeded, host.Start(Manifest));

            string[] classes = host.Buttons.Select(b => b.ClassName).ToArray();
            // Comparing the count with the distinct count means no command class has two buttons.
            Assert.Equal(28, classes.Length);
            Assert.Equal(classes.Length, classes.Distinct().Count());
            Assert.Contains("RENLATIA.Rebar.App.CAD识别.XcInitWallNum", classes);
            Assert.Contains("RENLATIA.SoftAuthorize.AuthorizeCommand", classes);
            Assert.Contains("TransYJK.Main", classes);
            // Every command class the add-in assembly holds has its button.
            var commands = typeof(XcBaseApp).Assembly.GetTypes().Where(t => typeof(IExternalCommand).IsAssignableFrom(t) && !t.IsAbstract);
            // Reflection over the assembly of XcBaseApp finds each non-abstract IExternalCommand
            // type, so a new command without a button fails this test.
            Assert.All(commands, t => Assert.Contains(t.FullName, classes));
        }

        [Fact]
        public void CommandRunsThroughXcBaseAppOnTheDocumentItWasHanded()
        {
            var host = new Host();
            host.Start(Manifest);
            // A new document's view has no level to pick walls on: the command ends Failed.
            Assert.Equal(Result.Failed, host.Run("RENLATIA.Rebar.App.XcWallConvertColumn", new Document(), out _));

            var document = new Document("Model");
            var application = new UIApplication(new Autodesk.Revit.ApplicationServices.Application()) { ActiveUIDocument = new UIDocument(document) };
            string message = null;
            var command = new XcWallConvertColumn();
            command.Execute(new ExternalCommandData(application), ref message, new ElementSet());
            // Reads the private field _doc by reflection, so this assertion depends on that
            // field's name and type.
            Assert.Same(document, typeof(XcBaseApp).GetField("_doc", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(command));
            Assert.Same(document, RENLATIA.Common.Helper.XcRevitGlobleData.Document);
            Assert.Same(application, RENLATIA.Rebar.UI.WpfProperties.TheAppliction);
        }

        [Fact]
        public void CommandBindsTheProgramsParametersTheDocumentLacks()
        {
            var host = new Host();
            host.Start(Manifest);
            // The parameter list shipped beside the add-in (the test runs a copy of the assemblies).
            string shipped = XcSettingUtilitys.ParameterSettingPath;
            // The path is pointed at the copy in the Config folder beside the manifest.
            XcSettingUtilitys.ParameterSettingPath = Path.Combine(Path.GetDirectoryName(Manifest), "Config", "ParameterSetting.json");
            var model = new Document();
            var wall = new Wall(model);
            using (var transaction = new Transaction(model, "wall"))
            {
                transaction.Start();
                model.Add(wall);
                transaction.Commit();
            }
            // Snapshots every binding as the parameter name, a space, then its category names
            // joined by commas, so that two snapshots can be compared whole.
            string[] Bindings()
            {
                var bound = new List<string>();
                var iterator = model.ParameterBindings.ForwardIterator();
                while (iterator.MoveNext())
                    bound.Add(iterator.Key.Name + " " + string.Join(",", ((ElementBinding)iterator.Current).Categories.Cast<Category>().Select(c => c.Name)));
                return bound.ToArray();
            }

            host.Run("RENLATIA.Rebar.App.XcWallConvertColumn", model, out _);
            string[] bindings = Bindings();
            // The wall's parameter count is taken between the two runs to show that the second run
            // adds none.
            int wallParameters = wall.ParametersMap.Cast<Parameter>().Count();
            host.Run("RENLATIA.Rebar.App.XcWallConvertColumn", model, out _);
            // The settings are read while the path still points at the copy beside the manifest.
            // The path is put back before any assertion, so a failing assertion leaves the shared
            // static as it was.
            var settings = XcSettingUtilitys.ReadParameterSetting();
            XcSettingUtilitys.ParameterSettingPath = shipped;

            // Each listed parameter is bound to its category, and the wall there has its own; the
            // second run binds nothing more.
            Assert.Contains(settings, o => o.ParameterName == "钢筋类型" && o.BuiltInCategoryString == "OST_Rebar");
            Assert.All(settings, o => Assert.Contains(bindings, b => b.StartsWith(o.ParameterName + " ") && b.Contains(o.BuiltInCategoryString)));
            Assert.All(new[] { "墙编号", "水平分布筋", "垂直分布筋", "拉筋" }, n => Assert.NotNull(wall.LookupParameter(n)));
            Assert.Equal(bindings, Bindings());
            Assert.Equal(wallParameters, wall.ParametersMap.Cast<Parameter>().Count());
        }
    }
}
