// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.Creation
{
    /// <summary>Makes elements in its document; each call needs an open transaction.</summary>
    public class Document
    {
        private readonly Autodesk.Revit.DB.Document document;

        internal Document(Autodesk.Revit.DB.Document document) { this.document = document; }

        public DetailCurve NewDetailCurve(View view, Curve geometryCurve) => document.Add(new DetailCurve(document, view, geometryCurve));
    }
}
