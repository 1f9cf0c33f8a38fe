using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Rebar;

namespace RENLATIA.SydeTro.Wall
{
    /// <summary>
    /// Rebar design input of the wall column: the level it stands on and one hoop for each edge of
    /// the column.
    /// </summary>
    [Serializable]
    public class STWallColumnRIn : BaseInput
    {
        private List<STWallColumnHoop> _hoops = new List<STWallColumnHoop>();

        public STWallColumnRIn()
        {
        }

        public STWallColumnRIn(STWallColumn owner)
        {
            Owner = owner;
            ResetGEdgeRelatitives();
        }

        /// <summary>
        /// The level of the document the column stands on.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        public STLevel Level { get; set; }

        /// <summary>
        /// The hoops of the edges, one an edge, matched by GraphEdgeId.
        /// </summary>
        public List<STWallColumnHoop> Hoops
        {
            get { return _hoops; }
            set { _hoops = value; }
        }

        /// <summary>
        /// Takes the level and copies of the hoops of another input; a null input changes
        /// nothing.
        /// </summary>
        public void SetData(STWallColumnRIn other)
        {
            if (other == null || ReferenceEquals(other, this))
                return;
            Level = other.Level;
            Hoops = other.Hoops.Select(MySerializer.CloneFromXMLSerialize).ToList();
        }

        /// <summary>
        /// Makes the hoops match the edges of the owning column again: one hoop an edge, in edge
        /// order; the hoop of an edge that had one is kept, a new edge gets a new hoop, and the
        /// hoops of edges that are gone are dropped.
        /// </summary>
        public void ResetGEdgeRelatitives()
        {
            var column = Owner as STWallColumn;
            if (column?.SectionEdges == null)
                return;
            var hoops = new List<STWallColumnHoop>();
            foreach (var edge in column.SectionEdges)
            {
                var hoop = _hoops.FirstOrDefault(h => h.GraphEdgeId == edge.GraphEdgeId) ?? new STWallColumnHoop { GraphEdgeId = edge.GraphEdgeId };
                hoop.WallSID = edge.WallSID;
                hoops.Add(hoop);
            }
            _hoops = hoops;
        }

        /// <summary>
        /// The short side of each hoop follows the thickness of its edge.
        /// </summary>
        public void CheckThickBuddy()
        {
            var column = Owner as STWallColumn;
            if (column == null)
                return;
            foreach (var hoop in _hoops)
            {
                var edge = column.FirstEdgeByGraphEdgeId(hoop.GraphEdgeId);
                if (edge != null)
                    hoop.LengthOther = edge.Thickness;
            }
        }

        /// <summary>
        /// Drops the level and the hoops.
        /// </summary>
        public void Clear()
        {
            Level = null;
            _hoops.Clear();
        }

        /// <summary>
        /// A deep copy with the same owner and level.
        /// </summary>
        public STWallColumnRIn Clone()
        {
            var copy = MySerializer.CloneFromXMLSerialize(this);
            copy.Owner = Owner;
            copy.Level = Level;
            return copy;
        }
    }
}
