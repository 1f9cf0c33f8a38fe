using System;
using System.Collections.Generic;
using System.Linq;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Wall;

namespace RENLATIA.SydeTro.DataS
{
    /// <summary>
    /// Look-ups on the project document and on the parts of the building.
    /// </summary>
    public sealed class STQueryHelper
    {
        public static STQueryHelper Instance { get; } = new STQueryHelper();

        /// <summary>
        /// The project document the look-ups run on; set by the program that opens it.
        /// </summary>
        public IDocument Document { get; set; }

        /// <summary>
        /// The parts of the building (a tower, the podium ...), each with its seismic grade and its
        /// ranges of storeys.
        /// </summary>
        public List<STModelPart> Parts { get; } = new List<STModelPart>();

        /// <summary>
        /// The wall of the given SID in the document; null when there is no document, no SID or
        /// no such wall.
        /// </summary>
        public STWall STWallBySID(string sid)
        {
            if (Document == null || string.IsNullOrEmpty(sid))
                return null;
            return Document.GetObject<STWall>(sid, false);
        }

        /// <summary>
        /// The storey ranges of the building parts that hold the level.
        /// </summary>
        public IEnumerable<STModelSegment> SegmentsContainsLevel(STLevel level)
        {
            if (level == null)
                return Enumerable.Empty<STModelSegment>();
            return Parts.SelectMany(p => p.Segments).Where(s => s.Contains(level));
        }

        /// <summary>
        /// The level of the document a member whose foot is at elevation z stands on: the highest
        /// level not above z (within STParam.Tol); null when there is none.
        /// </summary>
        public static STLevel LevelAt(IDocument doc, double z)
        {
            if (doc == null)
                return null;
            return doc.Levels.Where(l => l.Elevation <= z + STParam.Tol).OrderByDescending(l => l.Elevation).FirstOrDefault();
        }
    }
}
