namespace RENLATIA.SydeTro
{
    /// <summary>
    /// 项目拆图类型
    /// </summary>
    public enum PlotType
    {
        /// <summary>
        /// 未定义
        /// </summary>
        Unknow ,
        /// <summary>
        /// 梁配筋图
        /// </summary>
        Beam = 10,
        /// <summary>
        /// 梁详图
        /// </summary>
        BeamDetail,
        /// <summary>
        /// 柱配筋图
        /// </summary>
        Column = 20,
        /// <summary>
        /// 柱详图
        /// </summary>
        ColumnDetail,
        /// <summary>
        /// 柱表
        /// </summary>
        ColumnTable,
        /// <summary>
        /// 板平面图
        /// </summary>
        Plate = 30,
        /// <summary>
        /// 板筋表
        /// </summary>
        PlateRebar,
        /// <summary>
        /// Template and TemplateTZ have no XML summary.
        /// </summary>
        Template = 40,
        TemplateTZ = 41,
        /// <summary>
        /// 截面
        /// </summary>
        Section = 50,
        /// <summary>
        /// 集料器原始记录表
        /// </summary>
        JLQ_Original = 60,
        /// <summary>
        /// 集料器统计表
        /// </summary>
        JLQ_Table = 61
    }

    #region 轴网
    /// <summary>
    /// 轴网文字位置
    /// </summary>
    public enum STGridHeadLocation
    {
        /// <summary>
        /// None=0 means no head text is placed.
        /// </summary>
        None=0,
        /// <summary>
        /// Let and Rit are the left and right positions, used as written.
        /// </summary>
        Let=1,
        Rit=2,
        Top=3,
        Bot=4
    }
    #endregion 
}
