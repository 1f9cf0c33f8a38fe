// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    public class Material : Element
    {
        public Material(Document document) : base(document) { }

        /// <summary>The material class (its PHY_MATERIAL_PARAM_CLASS parameter), e.g. 混凝土.</summary>
        public string MaterialCategory
        {
            get => get_Parameter(BuiltInParameter.PHY_MATERIAL_PARAM_CLASS)?.AsString();
            set => AddParameter(BuiltInParameter.PHY_MATERIAL_PARAM_CLASS).Set(value);
        }
    }
}
