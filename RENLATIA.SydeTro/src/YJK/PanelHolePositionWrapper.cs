namespace RENLATIA.YJK
{

  /// <summary>
  /// 错层开洞的Wrapper
   /// </summary>
  class PanelHolePositionWrapper : ElementWrapper
  {
 
    /// <summary>
    /// Only the StartPosWrapper constructor assigns this. After the byte-array constructor it stays
    /// null, and MessageStart then throws NullReferenceException.
    /// </summary>
    public StartPosWrapper _Start;
    #region 实现类继承的接口

    /// <summary>
    /// 当前元素的整体大小
    /// </summary>
    public override int Size { get { return _Size; } }
    #endregion

    #region 与外部实现相关的属性
    /// <summary>
    /// 条数
    /// </summary>
    public int Num { get; set; }
    /// <summary>
    /// The position comes from the shared start marker rather than from this record's own bytes.
    /// </summary>
    public int MessageStart
    {
      get { return _Start.Postion; }
  
    }

    public int LayerCount{get;set;}

    public int Id { get; set; }

    public int StdLayerNum { get; set; }

    /// <summary>
    /// 层数，该区域闪操作的次序
    /// </summary>
    public int PanelHoleNum { get; set; }

    /// <summary>
    /// 结点数
    /// </summary>
    public int NodeNum { get; set; }

    public int FloorNum { get; set; }

    /// <summary>
    /// 沿X轴偏心距 mm
    /// </summary>
    public int 沿轴偏心 { get; set; } 

    /// <summary>
    /// 沿Y轴偏心距 mm
    /// </summary>
    public int 偏轴偏心 { get; set; }

    /// <summary>
    /// 角度
    /// </summary>
    public double 转角度 { get; set; }

    #endregion


    #region 构造函数
    /// <summary>
    /// 从数据流中解析数据
    /// </summary>
    /// <param name="data">数据流</param>
    /// <param name="nStartPos">起始点</param>
    /// <param name="version">版本信息</param>
    public PanelHolePositionWrapper(byte[] data, int nStartPos, YJKVersion version)
      : base(data, nStartPos, version)
    {
  
    }
    /// <summary>
    /// Builds an entry from a start marker. It counts as one record (Num = 1) until a caller
    /// changes Num.
    /// </summary>
    public PanelHolePositionWrapper(StartPosWrapper start, YJKVersion version)
    {
       _Start = start;
        this.Num = 1;
    }



    #endregion

    #region 覆写函数

    /// <summary>
    /// Adds nothing to the base text. It stays as an override point.
    /// </summary>
    public override string ToString()
    {
      string rtv = base.ToString();

      return rtv;
    }
    #endregion

  }

}
