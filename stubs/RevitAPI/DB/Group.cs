// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    /// <summary>A group of elements of one group type.</summary>
    public class Group : Element
    {
        private readonly List<ElementId> memberIds;

        public Group(Document document, GroupType groupType, IEnumerable<ElementId> memberIds) : base(document)
        {
            GroupType = groupType;
            this.memberIds = new List<ElementId>(memberIds);
        }

        public GroupType GroupType { get; set; }

        public IList<ElementId> GetMemberIds() => new List<ElementId>(memberIds);
    }
}
