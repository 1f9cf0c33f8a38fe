using System.Collections.Generic;
using System.Xml.Serialization;

namespace TransYJK
{
    /// <summary>
    /// One storey of a YJK model as the import carries it over: the level it belongs to, its
    /// self-weight record (which member kinds it holds) and its floor live load and line load
    /// record with the reinforcement areas of its members.
    /// </summary>
    public class YJKOutFileInfo
    {
        /// <summary>Name of the storey's level; storeys are matched to Revit levels by it.</summary>
        [XmlAttribute]
        public string strLevelName { get; set; }

        /// <summary>Elevation of the storey's floor, in millimetres.</summary>
        [XmlAttribute]
        public double dElevation { get; set; }

        public List<YJKSelfWeight> SelfWeight { get; set; } = new List<YJKSelfWeight>();

        public List<YJKFloorLiveAndLine> FloorLiveAndLine { get; set; } = new List<YJKFloorLiveAndLine>();
    }

    /// <summary>
    /// The self-weight record of a storey. GirType holds one character a member kind ('梁' beam,
    /// '柱' column, '墙' wall) in the order of the GirderInfor/ColumnInfor entries; FloorBar one
    /// character a slab reinforcement kind, in the order of the FloorInfor entries.
    /// </summary>
    public class YJKSelfWeight
    {
        [XmlAttribute]
        public string GirType { get; set; } = string.Empty;

        [XmlAttribute]
        public string FloorBar { get; set; } = string.Empty;
    }

    /// <summary>Floor live load and line load record of a storey, with the members' steel areas.</summary>
    public class YJKFloorLiveAndLine
    {
        public List<YJKGirderInfor> GirderInfor { get; set; } = new List<YJKGirderInfor>();
        public List<YJKColumnInfor> ColumnInfor { get; set; } = new List<YJKColumnInfor>();
        public List<YJKWallParam> WallParam { get; set; } = new List<YJKWallParam>();
        public List<YJKFloorInfor> FloorInfor { get; set; } = new List<YJKFloorInfor>();
    }

    /// <summary>Beam reinforcement: tension steel area at the top and at the bottom.</summary>
    public class YJKGirderInfor
    {
        [XmlAttribute]
        public double STGirder_TopStruc { get; set; }
        [XmlAttribute]
        public double STGirder_BotStruc { get; set; }
    }

    /// <summary>Column reinforcement: total longitudinal steel area.</summary>
    public class YJKColumnInfor
    {
        [XmlAttribute]
        public double STColumn_STLSum { get; set; }
    }

    /// <summary>Wall reinforcement: total longitudinal steel area.</summary>
    public class YJKWallParam
    {
        [XmlAttribute]
        public double STWall_STLSum { get; set; }
    }

    /// <summary>Slab reinforcement: steel area in X, in Y and both ways.</summary>
    public class YJKFloorInfor
    {
        [XmlAttribute]
        public double STFloor_STLsumX { get; set; }
        [XmlAttribute]
        public double STFloor_STLsumY { get; set; }
        [XmlAttribute]
        public double STFloor_STLsumXY { get; set; }
    }
}
