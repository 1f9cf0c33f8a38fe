// Stand-in of the CAD import library's polyline entity (the library is not served): only what the project calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace CADImport
{
    /// <summary>A polyline; its vertices are entities of its own, in drawing order.</summary>
    public class CADPolyLine : CADPolylineBase
    {
        public List<CADEntity> Entities { get; } = new List<CADEntity>();

        /// <summary>True when the last vertex joins the first.</summary>
        public bool IsClosed
        {
            get { return Closed; }
        }

        /// <summary>The polyline's own entities of that type (such as its vertices).</summary>
        public List<CADEntity> FindBy(Type entityType)
        {
            return Entities.Where(entityType.IsInstanceOfType).ToList();
        }
    }
}
