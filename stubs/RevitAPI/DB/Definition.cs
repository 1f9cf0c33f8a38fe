// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    public abstract class Definition
    {
        public string Name { get; protected set; }
        public ParameterType ParameterType { get; protected set; }
        public BuiltInParameterGroup ParameterGroup { get; set; } = BuiltInParameterGroup.INVALID;
    }
}
