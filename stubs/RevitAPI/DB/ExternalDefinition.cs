// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    /// <summary>A parameter definition of a shared parameter file.</summary>
    public class ExternalDefinition : Definition
    {
        internal ExternalDefinition(DefinitionGroup ownerGroup, string name, ParameterType type, System.Guid guid, bool visible, string description)
        {
            OwnerGroup = ownerGroup;
            Name = name;
            ParameterType = type;
            GUID = guid;
            Visible = visible;
            Description = description;
        }

        public DefinitionGroup OwnerGroup { get; }
        public System.Guid GUID { get; }
        public bool Visible { get; }
        public string Description { get; }
    }
}
