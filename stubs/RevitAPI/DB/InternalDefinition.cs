// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    /// <summary>The definition of a parameter the element itself carries (built-in or of its family).</summary>
    public class InternalDefinition : Definition
    {
        internal InternalDefinition(string name, BuiltInParameter builtInParameter)
        {
            Name = name;
            BuiltInParameter = builtInParameter;
        }

        internal InternalDefinition(string name, ParameterType parameterType, BuiltInParameterGroup parameterGroup)
            : this(name, BuiltInParameter.INVALID)
        {
            ParameterType = parameterType;
            ParameterGroup = parameterGroup;
        }

        public BuiltInParameter BuiltInParameter { get; }
    }
}
