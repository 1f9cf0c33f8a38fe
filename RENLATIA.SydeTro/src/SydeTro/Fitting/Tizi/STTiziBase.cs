/*
 * Base class for these fittings, adding identifiers, node and model ids, node type, department,
 * two axis values, grid names, external ids, link and source node names, zone, project, remarks
 * and a collision flag with its list. All of these are plain auto-properties, with no checks and
 * no links between them.
 */
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Material;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.SydeTro.Fitting.Tizi
{
    public class STTiziBase:STFitting
    {
        public string Id
        { get; set; }
        public int NodeId
        { get; set; }
        public STTiziNodeType NodeType
        { get; set; }
        public STTiziDepartment Department
        { get; set; }
        public int ModelId
        { get; set; }
        /// <summary>
        /// NormalX and NormalY are GePoint3d values rather than directions, so nothing here keeps
        /// them at unit length or at right angles to each other.
        /// </summary>
        public GePoint3d NormalX
        { get; set; }
        public GePoint3d NormalY
        { get; set; }
        public string XGrid
        { get; set; }
        public string YGrid
        { get; set; }
        public string PdmsId
        { get; set; }
        public string DbId
        { get; set; }
        public string LinkNode
        { get; set; }
        public string FromNode
        { get; set; }
        public string Zone
        { get; set; }
        public string Project
        { get; set; }
        public string Remarks
        { get; set; }
        public bool Collision
        { get; set; }
        public string CollisionList
        { get; set; }
    }
}
