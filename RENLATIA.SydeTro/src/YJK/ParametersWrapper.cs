namespace RENLATIA.YJK
{
  /// <summary>
  /// 带名称的材料列表
  /// </summary>
  class ParametersWrapper : ElementsWrapper<ParameterWrapper>
  {
    #region 实现类继承的接口

    public override int Count
    {
      get
      {
        // Lazy cached read of the count at byte 8. A stored 0 is reported as 1, so a group with no
        // stored entries still claims one.
        if (m_nCount == 0)
        {
          int nOff = GetCountOffset();
          m_nCount = GetValue(m_data, m_nStartPos + nOff);
          if (m_nCount == 0)
          {
            m_nCount = 1;
          }
        }
        return m_nCount;
      }
      set
      {
        // The setter writes the count into the buffer. With the parameterless constructor the
        // buffer is null, so that write goes to a null array.
        m_nCount = value;
        int nOff = GetCountOffset();
        SetValue(m_data, m_nStartPos + nOff, value);
      }
    }

    public override int Size
    {
      get
      {
        // Each entry has a variable length, so the total is the sum of the children. With no
        // children it is 0 whatever Count says.
        int rtv = 0;
        foreach (ParameterWrapper ele in Children)
        {
          rtv += ele.Size;
        }
        return rtv;
      }
    }

    #endregion

    #region 构造函数

    /// <summary>
    /// 从文件中加载
    /// </summary>
    /// <param name="data">数据流</param>
    /// <param name="nStartPos">起始位置</param>
    /// <param name="nCount">个数</param>
    public ParametersWrapper(byte[] data, int nStartPos, int nCount)
      : base(data, nStartPos, nCount)
    {
    
    }

    /// <summary>
    /// 从文件中加载: the count is read from the list itself.
    /// </summary>
    public ParametersWrapper(byte[] data, int nStartPos)
      : base(data, nStartPos)
    {
    }

    /// <summary>
    /// 用于新建
    /// </summary>
    public ParametersWrapper()
      : this(null, 0, 0)
    { }

    /// <summary>
    /// 用于新建: the placement values of a slab (top elevation, offset distance, direction).
    /// </summary>
    public ParametersWrapper(int nTopElevation, int nOffset, int nDirection)
      : this()
    {
      TopElevation = nTopElevation;
      Offset = nOffset;
      Direction = nDirection;
    }

    public int TopElevation { get; }
    public int Offset { get; }
    public int Direction { get; }

    /// <summary>
    /// Number of outline lines of the placement.
    /// </summary>
    public int LineNum { get; set; }

    /// <summary>
    /// The placement numbers of the members the parameters belong to.
    /// </summary>
    public System.Collections.Generic.List<ParameterNum> Nums { get; } = new System.Collections.Generic.List<ParameterNum>();
    #endregion

    #region 覆写函数
    /// <summary>
    /// 创建Count个结构的参数
    /// </summary>
    /// <param name="nPos"></param>
    /// <param name="nCount"></param>
    protected override void CreateElements(int nPos, int nCount)
    {
   


    }

    /// <summary>
    /// 获得Count位置
    /// </summary>
    /// <returns></returns>
    protected override int GetCountOffset()
    {
      // The entry count is the int at byte 8 of the list.
      int rtv = 8;

      return rtv;
    }


    /// <summary>
    /// 根据后面四个参数，创建一个规范的结构参数
    /// </summary>
    /// <param name="data"></param>
    /// <param name="nStartPos"></param>
    /// <param name="nIndex"></param>
    /// <param name="nCount"></param>
    /// <returns></returns>
    protected override ParameterWrapper Create(byte[] data, int nStartPos, int nIndex, int nCount)
    {
      return new ParameterWrapper(data, nStartPos, nIndex, nCount);
    }

    public override string ToString()
    {
      string rtv = base.ToString();
      // Every entry is followed by ", ", including the last.
      foreach (ParameterWrapper ele in Children)
      {
        rtv += ele.ToString() + ", ";
      }
      return rtv;
    }


    #endregion

  }

}
