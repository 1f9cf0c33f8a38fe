/*
 * Groups LineRelation objects between two end nodes, which are stored as integer ids, not as
 * object references.
 */
using System.Collections.Generic;


namespace RENLATIA.XcCore
{
    public class UniconLineRelation
    {
        public int Id { get; set; }

        public int StartNode { get; set; }
        public int EndNode { get; set; }

        private List<LineRelation> _lines = new List<LineRelation>();
    }
}
