using System;
using System.IO;
using Autodesk.Revit.DB;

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

        /// <summary>Adds the element to the model in a transaction of its own.</summary>
        protected T Add<T>(T element) where T : Element
        {
            using (var t = new Transaction(doc, "add"))
            {
                t.Start();
                doc.Add(element);
                t.Commit();
            }
            return element;
        }
    }
}
