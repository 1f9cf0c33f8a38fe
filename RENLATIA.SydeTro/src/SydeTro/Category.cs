namespace RENLATIA.SydeTro
{
    /// <summary>
    /// The numbers are not in declaration order; for example Brace=15 is declared after Beam=20.
    /// Anything keyed on the number needs the explicit values kept as they are. Unknow=0 is also
    /// what an uninitialised field holds. Most members carry a registration attribute with a
    /// display name, and the MaterialAttribute list gives the materials offered for that category.
    /// The first argument of RegAttibute is either an index or a flag, depending on the overload.
    /// RoomHole and Bracket both use index 6, so that index does not identify a single category.
    /// Layer, Grid, Canopy and CurtainGridLine pass false; Cap, SingleBase, Railing, Roof,
    /// SpecialityEquipment, Mullion, WallSweep and ColumnCap pass true. DetailComponents and
    /// Invalide pass only a name. Door and Window repeat a material type with different names, and
    /// Wall pairs Brick with the name 基本, so the material name, not the type, tells those entries
    /// apart.
    /// </summary>
    public enum Category
    {
        /// <summary>
        /// 未知类型
        /// </summary>
        Unknow=0,
        /// <summary>
        /// 通用图元
        /// </summary>
        [RegAttibute(12, "通用"), MaterialAttribute(Material.MaterialType.Other,"通用")]
        Common=1,
        /// <summary>
        /// 柱类型
        /// </summary>
        [RegAttibute(1,"柱"),MaterialAttribute(Material.MaterialType.Concrete,"砼"),MaterialAttribute(Material.MaterialType.Steel,"钢")]
        Column=10,
        /// <summary>
        /// 梁类型
        /// </summary>
        [RegAttibute(2,"梁"), MaterialAttribute(Material.MaterialType.Concrete, "砼"),MaterialAttribute(Material.MaterialType.Steel,"钢")]
        Beam=20,
        /// <summary>
        /// 支撑
        /// </summary>
        [RegAttibute(3,"支撑"),MaterialAttribute(Material.MaterialType.Steel, "钢"),MaterialAttribute( Material.MaterialType.Concrete, "砼")]
        Brace=15,
        /// <summary>
        /// 墙体
        /// </summary>
        [RegAttibute(4, "墙"),MaterialAttribute(Material.MaterialType.Concrete, "砼"),MaterialAttribute( Material.MaterialType.Brick, "基本"),MaterialAttribute(Material.MaterialType.Curtain, "幕")]
        Wall=40,
        /// <summary>
        /// 墙(剪力墙)
        /// </summary>
        IWall=41,
        /// <summary>
        /// 墙身(组合到暗柱的墙段)
        /// </summary>
        WallBody=42,
        /// <summary>
        /// 板类型
        /// </summary>
        [RegAttibute(5, "板", "楼板", "FLOOR"), MaterialAttribute(Material.MaterialType.Concrete, "砼"), MaterialAttribute(Material.MaterialType.Other, "基本")]
        Floor=30,
        /// <summary>
        /// 房间孔洞
        /// </summary>
        [RegAttibute(6,"全房间洞")]
        RoomHole=31,
        /// <summary>
        /// 牛腿
        /// </summary>
        [RegAttibute(6, "牛腿"),MaterialAttribute(Material.MaterialType.Steel, "钢"), MaterialAttribute(Material.MaterialType.Concrete, "砼")]
        Bracket=60,
        /// <summary>
        /// 孔洞
        /// </summary>
        [RegAttibute(7, "孔"), MaterialAttribute(Material.MaterialType.Hole_Wall, "墙"), MaterialAttribute(Material.MaterialType.Hole_Floor, "板")]
        Hole=50,
        /// <summary>
        /// 埋件
        /// </summary>
        [RegAttibute(8, "埋件"), MaterialAttribute(Material.MaterialType.Steel, "钢")]
        Embe=51,
        /// <summary>
        /// 层
        /// </summary>
        [RegAttibute(false, "层")]
        Layer=70,
        /// <summary>
        /// 轴网
        /// </summary>
        [RegAttibute(false, "轴网")]
        Grid=100,
        /// <summary>
        /// 异型基础
        /// </summary>
        [RegAttibute(9,"基础")]
        Base=80,
        /// <summary>
        /// 承台
        /// </summary>
        [RegAttibute(true,"承台")]
        Cap=81,
        /// <summary>
        /// 独立基础
        /// </summary>
        [RegAttibute(true, "独基")]
        SingleBase=82,
        /// <summary>
        /// 条基
        /// </summary>
        Strip=83,
        /// <summary>
        /// 门
        /// </summary>
        [RegAttibute(10,"门"),MaterialAttribute(Material.MaterialType.Other,"其他"), MaterialAttribute(Material.MaterialType.Wood, "木复合"),MaterialAttribute(Material.MaterialType.Aluminum,"铝合金"), MaterialAttribute(Material.MaterialType.Aluminum, "断桥铝"), MaterialAttribute(Material.MaterialType.Steel, "塑形钢"), MaterialAttribute(Material.MaterialType.Steel, "钢塑门"), MaterialAttribute(Material.MaterialType.Glass, "玻璃门")]
        Door=85,
        /// <summary>
        /// 窗
        /// </summary>
        [RegAttibute(11,"窗"), MaterialAttribute(Material.MaterialType.Other, "其他"), MaterialAttribute(Material.MaterialType.Wood, "木复合"), MaterialAttribute(Material.MaterialType.Aluminum, "铝合金"), MaterialAttribute(Material.MaterialType.Aluminum, "断桥铝"), MaterialAttribute(Material.MaterialType.Steel, "塑形钢"), MaterialAttribute(Material.MaterialType.Steel, "钢塑窗")]
        Window=90,
        /// <summary>
        /// 楼梯类型
        /// </summary>
        [RegAttibute(13,"楼梯")]
        Stair=95,
        /// <summary>
        /// 雨棚
        /// </summary>
        [RegAttibute(false, "雨棚")]
        Canopy=105,
        /// <summary>
        /// 栏杆扶手
        /// </summary>
        [RegAttibute(true,"栏杆扶手")]
        Railing=110,
        /// <summary>
        /// 屋顶
        /// </summary>
        [RegAttibute(true,"屋顶")]
        Roof=115,
        /// <summary>
        /// 专用设备
        /// </summary>
        [RegAttibute(true,"专用设备")]
        SpecialityEquipment=120,
        /// <summary>
        /// 详图组件
        /// </summary>
        [RegAttibute("详图组件")]
        DetailComponents=130,
        /// <summary>
        /// 无效类别
        /// </summary>
        [RegAttibute("无效类别")]
        Invalide=140,
        /// <summary>
        /// 幕墙网格线
        /// </summary>
        [RegAttibute(false, "幕墙网格线")]
        CurtainGridLine=150,
        /// <summary>
        /// 竖梃
        /// </summary>
        [RegAttibute(true, "梃")]
        Mullion=155,

        /// <summary>
        /// 墙饰条
        /// </summary>
        [RegAttibute(true, "墙饰条")]
        WallSweep = 156,
        /// <summary>
        /// 柱帽
        /// </summary>
        [RegAttibute(true, "柱帽")]
        ColumnCap=160,
        /// <summary>
        /// 钢筋
        /// </summary>
        Rebar=170
    }
}
