// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System;

namespace Autodesk.Revit.DB
{
    /// <summary>Tests the text of a parameter; only the "contains" form is made here.</summary>
    public class FilterStringRule : FilterRule
    {
        private readonly ElementId parameterId;

        internal FilterStringRule(ElementId parameterId, string ruleString, bool caseSensitive)
        {
            this.parameterId = parameterId;
            RuleString = ruleString;
            CaseSensitive = caseSensitive;
        }

        public string RuleString { get; }
        public bool CaseSensitive { get; }

        public override bool ElementPasses(Element element)
        {
            string text = element.get_Parameter((BuiltInParameter)parameterId.IntegerValue)?.AsString();
            return text != null && text.IndexOf(RuleString, CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
