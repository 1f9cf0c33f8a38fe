// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    public class Family : Element
    {
        public Family(Document document) : base(document) { }

        /// <summary>The family document EditFamily opens; made on first edit.</summary>
        internal Document FamilyDocument { get; set; }
    }
}
