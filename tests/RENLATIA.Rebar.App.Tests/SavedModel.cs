using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RENLATIA.Common.Helper;
using RENLATIA.Common.Revit;
using RENLATIA.Rebar.Count.Bll;
using Bar = Autodesk.Revit.DB.Structure.Rebar;

namespace RENLATIA.Rebar.App.Tests
{
    /// <summary>
    /// A model saved in a new temporary folder, where its element-data database goes; the folder
    /// goes after the test.
    /// </summary>
    public abstract class SavedModel : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "renlatia-" + Guid.NewGuid().ToString("N"));
        protected readonly Document doc;

        protected SavedModel()
        {
            Directory.CreateDirectory(folder);
            doc = new Document("Tower") { PathName = Path.Combine(folder, "Tower.rvt") };
        }

        public void Dispose()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Directory.Delete(folder, true);
        }

        /// <summary>Makes elements of the model in a transaction of its own.</summary>
        protected T Make<T>(Func<T> make)
        {
            using (var t = new Transaction(doc, "model"))
            {
                t.Start();
                T made = make();
                t.Commit();
                return made;
            }
        }

        /// <summary>Adds the element to the model in a transaction of its own.</summary>
        protected T Add<T>(T element) where T : Element => Make(() => doc.Add(element));

        /// <summary>Runs the command as Revit does on the model, the elements queued as the user's picks (none: Esc).</summary>
        protected Result Run(IExternalCommand command, out string message, params Element[] picks)
        {
            var uiDocument = new UIDocument(doc);
            foreach (Element pick in picks) uiDocument.Selection.PendingPicks.Enqueue(new Reference(pick));
            var application = new UIApplication(new Autodesk.Revit.ApplicationServices.Application()) { ActiveUIDocument = uiDocument };
            message = null;
            return command.Execute(new ExternalCommandData(application), ref message, new ElementSet());
        }

        /// <summary>The bars of the model.</summary>
        protected List<Bar> Bars() => new FilteredElementCollector(doc).OfClass(typeof(Bar)).Cast<Bar>().ToList();

        /// <summary>The bar rows recorded in the model's database.</summary>
        protected List<RalvoZaDB> Rows() => new RalvoZaBll(XcRevitGlobleData.GetDBConnectString(doc)).GetAllRebars();
    }
}
