// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.ApplicationServices
{
    public class Application
    {
        public string VersionNumber { get; set; } = "2019";

        public Autodesk.Revit.Creation.Application Create { get; } = new Autodesk.Revit.Creation.Application();

        /// <summary>The shared parameter file in use; empty where none is set.</summary>
        public string SharedParametersFilename { get; set; } = string.Empty;

        /// <summary>The shared parameter file, read; null where none is set or it does not exist.</summary>
        public Autodesk.Revit.DB.DefinitionFile OpenSharedParameterFile() =>
            string.IsNullOrEmpty(SharedParametersFilename) || !System.IO.File.Exists(SharedParametersFilename) ? null : new Autodesk.Revit.DB.DefinitionFile(SharedParametersFilename);
    }
}
