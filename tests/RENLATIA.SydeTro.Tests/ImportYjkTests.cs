/*
 * Runs a ribbon command the way the host does: loaded by name from the add-in's assembly and
 * executed on a new document. The test checks that the licence check refuses it, that the document
 * keeps the same element count and has no change open, and that TransYJK's static OutFileInfos
 * list stays empty.
 */
using System;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;

namespace RENLATIA.SydeTro.Tests
{
    public class ImportYjkTests
    {
        /// <summary>Runs a ribbon command as the host does: by its full class name from the add-in's
        /// assembly, on a document of its own.</summary>
        private static Result RunAsHost(string className, Document document, out string message)
        {
            // With throwOnError true, a class that is missing or renamed fails the test here
            // instead of giving a null type.
            Type type = Type.GetType(className + ", RENLATIA.SydeTro", true);
            var command = (IExternalCommand)Activator.CreateInstance(type);
            var application = new UIApplication(new Application()) { ActiveUIDocument = new UIDocument(document) };
            message = string.Empty;
            return command.Execute(new ExternalCommandData(application), ref message, new ElementSet());
        }

        [Fact]
        public void YjkImportOnTheRibbonIsRefusedByTheLicenceCheckAndLeavesTheDocumentAlone()
        {
            var document = new Document("Model");
            int before = new FilteredElementCollector(document).GetElementCount();

            Result result = RunAsHost("TransYJK.Main", document, out string message);

            Assert.Equal(Result.Failed, result);
            Assert.Contains("licence", message);
            // The same element count and IsModifiable being false show that no transaction was
            // started or left open.
            Assert.Equal(before, new FilteredElementCollector(document).GetElementCount());
            Assert.False(document.IsModifiable);
            Assert.Empty(TransYJK.TransYJK.OutFileInfos);
        }
    }
}
