// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.Creation
{
    /// <summary>Makes elements in its document; each call needs an open transaction.</summary>
    public class Document
    {
        private readonly Autodesk.Revit.DB.Document document;

        internal Document(Autodesk.Revit.DB.Document document) { this.document = document; }

        /// <summary>Places an instance of the type at the point on the level, as a column, beam ... as structuralType says.</summary>
        public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, Level level, Autodesk.Revit.DB.Structure.StructuralType structuralType)
        {
            var instance = new FamilyInstance(document) { Symbol = symbol, StructuralType = structuralType, LevelId = level.Id, Location = new LocationPoint(location), Category = symbol.Category };
            instance.ChangeTypeId(symbol.Id);
            return document.Add(instance);
        }

        public DetailCurve NewDetailCurve(View view, Curve geometryCurve) => document.Add(new DetailCurve(document, view, geometryCurve));
    }
}
