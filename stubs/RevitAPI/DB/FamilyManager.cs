// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    /// <summary>The parameters of a family document and their values.</summary>
    public class FamilyManager
    {
        private readonly Dictionary<FamilyParameter, object> values = new Dictionary<FamilyParameter, object>();

        internal FamilyManager() { }

        public FamilyParameterSet Parameters { get; } = new FamilyParameterSet();

        /// <summary>The parameter of that name, or null.</summary>
        public FamilyParameter get_Parameter(string name)
        {
            foreach (FamilyParameter parameter in Parameters)
                if (parameter.Definition.Name == name) return parameter;
            return null;
        }

        /// <summary>Adds a parameter; the name must be new in the family.</summary>
        public FamilyParameter AddParameter(string parameterName, BuiltInParameterGroup parameterGroup, ParameterType parameterType, bool isInstance)
        {
            if (get_Parameter(parameterName) != null)
                throw new Autodesk.Revit.Exceptions.ArgumentException("The parameter name is already in use.");
            var parameter = new FamilyParameter(new InternalDefinition(parameterName, parameterType, parameterGroup));
            Parameters.Items.Add(parameter);
            return parameter;
        }

        public void Set(FamilyParameter familyParameter, int value) => values[familyParameter] = value;
    }
}
