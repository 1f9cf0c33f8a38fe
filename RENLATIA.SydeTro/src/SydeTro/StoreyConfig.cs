/*
 * Holds one storey's settings as a serializable set of properties: concrete grades, cover
 * thicknesses, rebar grades, slab reinforcement defaults, drawing-note options, steel material
 * codes, joint parameters and the standard storeys it belongs to. Each property is a plain get/set
 * over a private field, with no checks, events or derived values, so callers must supply valid
 * values themselves. Copying from another configuration goes through OnSynchronizing, which hands
 * the work to the base class's reflection-based routine. The ExpandableObjectConverter attributes
 * let a property grid expand the whole object and its nested Level values. The nested Level type
 * gives a standard storey's index, name, base elevation and height, and derives the top elevation.
 */
using System;
using System.Windows.Forms; 
using System.ComponentModel;
using System.Runtime.Serialization;

using WindowsForm = System.Windows.Forms.Form;

using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Material;
using RENLATIA.SydeTro.Rebar;

namespace RENLATIA.SydeTro
{
    /// <summary>
    /// 楼层配置
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class StoreyConfig : SynchronizeObject
    {
        #region =====<成员变量 - 模型参数 - 材料参数>======================================================================================================

        /// <summary>
        /// One concrete grade per member kind (beam, column, slab, wall, brace); none has an
        /// initializer here, and the setters store whatever they are given, so any range or
        /// compatibility rule must be enforced by the caller.
        /// </summary>
        private ConcreteLevel _cLevelBeam;
        private ConcreteLevel _cLevelColumn;
        private ConcreteLevel _cLevelFloor;
        private ConcreteLevel _cLevelWall;
        private ConcreteLevel _cLevelBrace;

        /// <summary>梁混凝土强度等级（混凝土内部编码）</summary>
        public ConcreteLevel BeamLevel
        {
            get { return _cLevelBeam; }
            set { _cLevelBeam = value; }
        }
        /// <summary>柱混凝土强度等级（混凝土内部编码）</summary>
        public ConcreteLevel ColumnLevel
        {
            get { return _cLevelColumn; }
            set { _cLevelColumn = value; }
        }
        /// <summary>板混凝土强度等级（混凝土内部编码）</summary>
        public ConcreteLevel FloorLevel
        {
            get { return _cLevelFloor; }
            set { _cLevelFloor = value; }
        }
        /// <summary>墙混凝土强度等级（混凝土内部编码）</summary>
        public ConcreteLevel WallLevel
        {
            get { return _cLevelWall; }
            set { _cLevelWall = value; }
        }
        /// <summary>支撑混凝土强度等级（混凝土内部编码）</summary>
        public ConcreteLevel BraceLevel
        {
            get { return _cLevelBrace; }
            set { _cLevelBrace = value; }
        }
        /// <summary>
        /// Cover thicknesses are plain integers with no unit or range enforced here; the setters
        /// accept zero and negative values unchanged.
        /// </summary>
        private int _BPTBeam;
        private int _BPTColumn;
        private int _BPTWall;
        private int _BPTFloor;
        /// <summary>梁保护层厚度</summary>
        public int BeamBPT
        {
            get { return _BPTBeam; }
            set { _BPTBeam = value; }
        }
        /// <summary>柱保护层厚度</summary>
        public int ColumnBPT
        {
            get { return _BPTColumn; }
            set { _BPTColumn = value; }
        }
        /// <summary>墙保护层厚度</summary>
        public int WallBPT
        {
            get { return _BPTWall; }
            set { _BPTWall = value; }
        }
        /// <summary>板保护层厚度</summary>
        public int FloorBPT
        {
            get { return _BPTFloor; }
            set { _BPTFloor = value; }
        }
        #endregion


        #region =====<成员变量 - 模型参数 - 钢筋参数>======================================================================================================

        /// <summary>
        /// Nine independent rebar grade fields, one per member and bar role; none falls back to
        /// another, so setting the beam main grade leaves the beam hoop grade as it was.
        /// </summary>
        private Rebar.Level _rLevelMainBeam;
        private Rebar.Level _rLevelHoopBeam;
        private Rebar.Level _rLevelHoopColumn;
        private Rebar.Level _rLevelMainColumn;
        private Rebar.Level _rLevelMainFloor;
        private Rebar.Level _rLevelMainWallColumn;
        private Rebar.Level _rLevelHoopWallColumn;
        private Rebar.Level _rLevelWallV;
        private Rebar.Level _rLevelWallH;
        /// <summary>
        /// Stored as a bare integer with no meaning assigned in this class; any value is accepted
        /// and interpreting it is left to the consuming code.
        /// </summary>
        private int _JLQColumnType;

        /// <summary>梁 - 抗震等级</summary>
        public Rebar.Level RLevelMainBeam
        {
            get { return _rLevelMainBeam; }
            set { _rLevelMainBeam = value; }
        }
        /// <summary>梁 - 箍筋抗震等级</summary>
        public Rebar.Level RLevelHoopBeam
        {
            get { return _rLevelHoopBeam; }
            set { _rLevelHoopBeam = value; }
        }
        /// <summary>柱 - 箍筋抗震等级 </summary>
        public Rebar.Level RLevelHoopColumn
        {
            get { return _rLevelHoopColumn; }
            set { _rLevelHoopColumn = value; }
        }
        /// <summary>柱 - 抗震等级</summary>
        public Rebar.Level RLevelMainColumn
        {
            get { return _rLevelMainColumn; }
            set { _rLevelMainColumn = value; }
        }
        /// <summary>板 - 抗震等级</summary>
        public Rebar.Level RLevelMainFloor
        {
            get { return _rLevelMainFloor; }
            set { _rLevelMainFloor = value; }
        }
        /// <summary>构造柱 - 主筋抗震等级</summary>
        public Rebar.Level RLevelMainWallColumn
        {
            get { return _rLevelMainWallColumn; }
            set { _rLevelMainWallColumn = value; }
        }
        /// <summary>构造柱 - 箍筋抗震等级</summary>
        public Rebar.Level RLevelHoopWallColumn
        {
            get { return _rLevelHoopWallColumn; }
            set { _rLevelHoopWallColumn = value; }
        }
        /// <summary>墙身 - 竖筋强度等级</summary>
        public Rebar.Level RLevelWallV
        {
            get { return _rLevelWallV; }
            set { _rLevelWallV = value; }
        }
        /// <summary>墙身 - 横筋强度等级</summary>
        public Rebar.Level RLevelWallH
        {
            get { return _rLevelWallH; }
            set { _rLevelWallH = value; }
        }
        /// <summary>构造柱类型</summary>
        public int JLQColumnType { get { return _JLQColumnType; } set { _JLQColumnType = value; } }
        #endregion


        #region =====<成员变量 - 模型参数 - 构件构造设置>==================================================================================================

        /// <summary>
        /// Slab reinforcement is kept as three groups (double-way bottom bars, double-way top bars,
        /// common top bars), each as grade, diameter and spacing.
        /// </summary>
        private double _wallBodyMinv;
        private double _wallColumnMinv;
        private double _loadDead;
        private double _loadLive;
        /// <summary>
        /// Slab thickness is an integer while bar diameters and spacings below are doubles, so
        /// fractional thickness values cannot be stored here.
        /// </summary>
        private int _floorThickess;
        /// <summary>
        /// The setters never read this flag, so the double-way bottom and top fields keep their
        /// values whether it is true or false; consumers decide which group applies.
        /// </summary>
        private bool _floorDoubleWay;
        private Rebar.Level _floorDWBotLevel;
        private Rebar.Level _floorDWTopLevel;
        private double _floorDWBotDiameter;
        private double _floorDWBotSpace;
        private double _floorDWTopDiameter;
        private double _floorDWTopSpace;
        private Rebar.Level _floorTopCommonLevel;
        private double _floorTopCommonDiameter;
        private double _floorTopCommonSpace;
        
        /// <summary>墙身构造筋配率</summary>
        public double WallMinV { get { return _wallBodyMinv; } set { _wallBodyMinv = value; } }
        /// <summary>墙柱构造筋配率</summary>
        public double WallColumnMinv { get { return _wallColumnMinv; } set { _wallColumnMinv = value; } }

        /// <summary>恒载:建筑恒荷载标准值</summary>
        public double LoadDead { get { return _loadDead; } set { _loadDead = value; } }
        /// <summary>活载:楼面活荷载标准值</summary>
        public double LoadLive { get { return _loadLive; } set { _loadLive = value; } }

        /// <summary>板厚度</summary>
        public int FloorThickess { get { return _floorThickess; } set { _floorThickess = value; } }

        /// <summary>板是否双层双向配筋</summary>
        public bool FloorDoubleWay { get { return _floorDoubleWay; } set { _floorDoubleWay = value; } }

        /// <summary>板底筋强度等级</summary>
        public Rebar.Level FloorDWBotLevel
        {
            get { return _floorDWBotLevel; }
            set { _floorDWBotLevel = value; }
        }
        /// <summary>板底筋直径</summary>
        public double FloorDWBotDiameter { get { return _floorDWBotDiameter; } set { _floorDWBotDiameter = value; } }
        /// <summary>板底筋间距</summary>
        public double FloorDWBotSpace { get { return _floorDWBotSpace; } set { _floorDWBotSpace = value; } }


        /// <summary>板顶部筋强度等级</summary>
        public Rebar.Level FloorDWTopLevel
        {
            get { return _floorDWTopLevel; }
            set { _floorDWTopLevel = value; }
        }
        /// <summary>板顶部筋直径</summary>
        public double FloorDWTopDiameter { get { return _floorDWTopDiameter; } set { _floorDWTopDiameter = value; } }
        /// <summary>板顶部筋间距</summary>
        public double FloorDWTopSpace { get { return _floorDWTopSpace; } set { _floorDWTopSpace = value; } }


        /// <summary>板顶部通长筋直径</summary>
        public double FloorTopCommonDiameter { get { return _floorTopCommonDiameter; } set { _floorTopCommonDiameter = value; } }
        /// <summary>板顶部通长筋间距</summary>
        public double FloorTopCommonSpace { get { return _floorTopCommonSpace; } set { _floorTopCommonSpace = value; } }
        /// <summary>板顶部通长筋强度等级</summary>
        public Rebar.Level FloorTopCommonLevel
        {
            get { return _floorTopCommonLevel; }
            set { _floorTopCommonLevel = value; }
        }
        #endregion


        #region =====<成员变量 - 模型参数 - 绘图备注设置>==================================================================================================

        /// <summary>
        /// Each drawing note pairs a style integer with a value. The slab-thickness value is an int
        /// but the beam-section value is a string, so the two cannot be handled by one shared
        /// routine without conversion.
        /// </summary>
        private int _plotRemark_FloorThickness_Style;
        private int _plotRemark_FloorThickness_Value;
        private int _plotRemark_BeamSection_Style;
        private string _plotRemark_BeamSection_Value;
        /// <summary>
        /// Template and rule file names are stored as given, with no path or existence check; they
        /// have no initializer here, so they stay null until assigned or deserialized.
        /// </summary>
        private string _plotNameOfTemplateTizi;
        private string _plotNameOfTemplate;
        private string _plotNameOfBeam;
        private string _plotNameOfFloor;
        private string _plotNameOfColumn;
        
        /// <summary>板厚度索引方式</summary>
        public int PlotRemark_FloorThickness_Style { get { return _plotRemark_FloorThickness_Style; } set { _plotRemark_FloorThickness_Style = value; } }
        /// <summary>板厚度的索引值</summary>
        public int PlotRemark_FloorThickness_Value { get { return _plotRemark_FloorThickness_Value; } set { _plotRemark_FloorThickness_Value = value; } }

        /// <summary>梁尺寸索引方式</summary>
        public int PlotRemark_BeamSection_Style { get { return _plotRemark_BeamSection_Style; } set { _plotRemark_BeamSection_Style = value; } }
        /// <summary>梁尺寸的索引值</summary>
        public string PlotRemark_BeamSection_Value { get { return _plotRemark_BeamSection_Value; } set { _plotRemark_BeamSection_Value = value; } }

        /// <summary>绘图备注-梯子模板文件名称</summary>
        public string PlotNameOfTemplateTizi { get { return _plotNameOfTemplateTizi; } set { _plotNameOfTemplateTizi = value; } }

        /// <summary>绘图备注-模板文件名称</summary>
        public string PlotNameOfTemplate { get { return _plotNameOfTemplate; } set { _plotNameOfTemplate = value; } }

        /// <summary>绘图备注-梁构件小规则文件名称</summary>
        public string PlotNameOfBeam { get { return _plotNameOfBeam; } set { _plotNameOfBeam = value; } }

        /// <summary>绘图备注-柱构件小规则文件名称 </summary>
        public string PlotNameOfColumn { get { return _plotNameOfColumn; } set { _plotNameOfColumn = value; } }

        /// <summary>绘图备注-板构件小规则文件名称</summary>
        public string PlotNameOfFloor { get { return _plotNameOfFloor; } set { _plotNameOfFloor = value; } }
        #endregion

        #region =====<成员变量 - 模型参数 - 节点参数>===============================================================================================

        /// <summary>
        /// This field backs BeamSteelMaterial despite its generic name; because it has no
        /// OptionalField attribute, a formatter-based stream must contain it to deserialize.
        /// </summary>
        private int _steelMaterial;
        /// <summary>
        /// OptionalField lets streams written without this field still deserialize; the field then
        /// keeps its default of 0.
        /// </summary>
        [OptionalField]
        private int _columnSteelMaterial;
        /// <summary>
        /// Same as the column field: streams written without it still load, leaving the brace
        /// material at 0.
        /// </summary>
        [OptionalField]
        private int _braceSteelMaterial;
        /// <summary>
        /// A single strengthen flag for the whole storey; nothing in this class reads it.
        /// </summary>
        private bool _isStrengthen;
        /// <summary>是否加强</summary>
        public bool IsStrengthen { get { return _isStrengthen; } set { _isStrengthen = value; } }
        /// <summary>梁钢筋计算材料</summary>
        public int BeamSteelMaterial
        {
            get { return _steelMaterial; }
            set { _steelMaterial = value; }
        }
        /// <summary>柱钢筋计算材料</summary>
        public int ColumnSteelMaterial
        {
            get { return _columnSteelMaterial; }
            set { _columnSteelMaterial = value; }
        }
        /// <summary>支撑钢筋计算材料</summary>
        public int BraceSteelMaterial
        {
            get { return _braceSteelMaterial; }
            set { _braceSteelMaterial = value; }
        }
        /// <summary>
        /// The setter stores the reference it receives, so the same FpyAp instance may be shared
        /// with other holders and edits through either are seen by both.
        /// </summary>
        private FpyAp _fpyAp;
        /// <summary>节点参数</summary>
        public FpyAp FpyAp { get { return _fpyAp; } set { _fpyAp = value; } }
        #endregion

        /// <summary>
        /// Takes every setting of another storey configuration.
        /// </summary>
        protected override bool OnSynchronizing(SynchronizeObject obj, SyncMode mode)
        {
            // The result of the base class's reflection-based synchronization is returned
            // unchanged, so this override adds no per-field rules or extra steps of its own.
            return SynchronizeByReflection(obj, mode);
        }

        #region =====<标准层>===============================================================================================

        /// <summary>
        /// Four separate standard-storey references (structural, beam, slab, wall). Level is a
        /// class, so two of these may point at one instance, and changing it through one property
        /// changes what the others see.
        /// </summary>
        private Level _meta;
        private Level _beam;
        private Level _floor;
        private Level _wall;
        /// <summary>构造标准层</summary>
        public Level Meta { get { return _meta; } set { _meta = value; } }
        /// <summary>梁配筋标准层</summary>
        public Level Beam { get { return _beam; } set { _beam = value; } }
        /// <summary>楼板配筋标准层</summary>
        public Level Floor { get { return _floor; } set { _floor = value; } }
        /// <summary>墙配筋标准层</summary>
        public Level Wall { get { return _wall; } set { _wall = value; } }

        /// <summary>
        /// 标准层:序号、名称、底标高与层高. Written as "StoreyLevel", since the rebar grade
        /// Rebar.Level already takes the XML name "Level".
        /// </summary>
        [Serializable]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [System.Xml.Serialization.XmlType("StoreyLevel")]
        public sealed class Level
        {
            /// <summary>
            /// Index and Name are auto-properties with no uniqueness or range check; nothing here
            /// ties Index to the storey's position in a list.
            /// </summary>
            public int Index { get; set; }
            public string Name { get; set; }
            /// <summary>
            /// Elevation is the storey's base level, and ElevationTop is computed from it together
            /// with Height.
            /// </summary>
            public double Elevation { get; set; }
            /// <summary>
            /// ElevationTop is computed on each read as Elevation + Height, for example 3.0 + 3.6 =
            /// 6.6, so it follows later edits to either value. Being get-only, it is skipped by
            /// XmlSerializer and rebuilt from the two stored values after loading.
            /// </summary>
            public double Height { get; set; }
            /// <summary>顶标高</summary>
            public double ElevationTop { get { return Elevation + Height; } }
        }
        #endregion
    }
}
