// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.ApplicationServices
{
    public class Application
    {
        public string VersionNumber { get; set; } = "2019";
        public string VersionName => "Autodesk Revit " + VersionNumber;
        public string Language { get; set; } = "Chinese_Simplified";
        public string Username { get; set; } = string.Empty;
    }
}
