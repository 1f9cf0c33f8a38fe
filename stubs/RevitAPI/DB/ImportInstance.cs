// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    /// <summary>A CAD drawing imported or linked into the document; its layers are the subcategories of its category.</summary>
    public class ImportInstance : Instance
    {
        public ImportInstance(Document document) : base(document) { }

        /// <summary>The geometry object that the reference points at.</summary>
        public GeometryObject GetGeometryObjectFromReference(Reference reference) => reference.GeometryObject;
    }
}
