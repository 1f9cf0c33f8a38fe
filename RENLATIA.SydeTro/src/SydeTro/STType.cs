namespace RENLATIA.SydeTro
{
    /// <summary>
    /// 基础类型
    /// </summary>
    public enum STType
    {
        /// <summary>
        /// Zero is the default value of an uninitialised field, so unset types read as Unknow.
        /// </summary>
        Unknow=0,
        /// <summary>
        /// 梁
        /// </summary>
        L=100,
        /// <summary>
        /// Beam subtypes take values near 100 and column subtypes take values from 200, so callers
        /// may group a type by its hundreds value.
        /// </summary>
        QL_LL=110,//梁梁
        QL_LL_JC=111,
        QL_LL_JX=112,
        QL_LL_DX=113,
        QL_AL=114,//暗梁
        QL_BKL=115,//边框梁
        /// <summary>
        /// L_KL and L_WKL take values 150 and 151, while the other L_ members take values from 132
        /// to 135. Group beam types by range rather than by name prefix.
        /// </summary>
        L_KL=150,//框架梁
        L_WKL=151,//屋面框架梁
        L_KZL=132,
        L_L=133,
        L_XL=134,
        L_JZL=135,
        /// <summary>
        /// 柱
        /// </summary>
        Z=200,
        Z_KZ=201,  /*框架柱*/
        Z_KZZ=202,
        Z_XZ=203,
        Z_LZ=204,
        Z_QZ = 205,
        /// <summary>
        /// 板
        /// </summary>
        B_B =300,
        STFloorC = 301,//普通板块
        /// <summary>
        /// 墙
        /// </summary>
        Q_Wall=400,
        /// <summary>
        /// Z_ZZ uses 500, outside the 200 column band, although its prefix matches the column
        /// members.
        /// </summary>
        Z_ZZ=500,
        Grid = 1000,
        /// <summary>
        /// The kinds of object a document holds, as STObject.StType gives them: members (Beam,
        /// Column, Plate, Brace, Wall), components and their fittings, and other models.
        /// </summary>
        Beam = 2000,
        Column = 2001,
        Plate = 2002,
        Brace = 2003,
        Wall = 2004,
        Component = 2005,
        Anchor = 2006,
        Connector = 2007,
        Hole = 2008,
        StairBoard = 2009,
        Template = 2010,
        Stair = 2011,
        Slab = 2012,
        Others = 2013,
        /// <summary>
        /// The beam kinds the drawing identifiers tell apart (Plot.STypeToIdentifier).
        /// </summary>
        OverhangingBeam = 2014,
        ConstructionBeam = 2015,
        OutcopingJoint = 2016,
        CornerBeam = 2017,
        Beam2 = 2018,
        ConvertBeamUnderWall = 2019,
        ConvertBeamBesideWall = 2020,
        ConvertBeamIntheWall = 2021,
    }
}
