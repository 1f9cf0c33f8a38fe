// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    public class Level : Element
    {
        public Level(Document document) : base(document)
        {
            Category = Category.GetCategory(document, BuiltInCategory.OST_Levels);
        }

        public double Elevation { get; set; }

        /// <summary>Makes a level at the elevation (feet); it needs an open transaction.</summary>
        public static Level Create(Document document, double elevation) => document.Add(new Level(document) { Elevation = elevation });
    }
}
