namespace RENLATIA.YJK
{

  /// <summary>
  /// 整形数，5个参数
  /// </summary>
  class ParaIntFiveWrapper : RefElementWrapper
  {
    #region 实现类继承的接口
    /// <summary>
    /// 大小
    /// </summary>
    public override int Size
    {
      get
      {
       
        // Fixed record of 20 bytes. U1 to U5 are read as ints at offsets 0, 4, 8, 12 and 16 from
        // the element start.
        return 20;
      }
    }

    #endregion

    #region 与外部实现相关的属性
    /// <summary>
    /// U1
    /// </summary>
    public int U1
    {
      get
      {
        return GetValue(m_data, m_nStartPos + 0);
      }
    }

    /// <summary>
    /// U2
    /// </summary>
    public int U2
    {
      get
      {
        return GetValue(m_data, m_nStartPos + 4);
      }
    }

    /// <summary>
    /// U3
    /// </summary>
    public int U3
    {
      get
      {
        return GetValue(m_data, m_nStartPos + 8);
      }
    }

    /// <summary>
    /// U4
    /// </summary>
    public int U4
    {
      get
      {
        return GetValue(m_data, m_nStartPos + 12);
      }
    }

    /// <summary>
    /// U5
    /// </summary>
    public int U5
    {
      get
      {
       
        return GetValue(m_data, m_nStartPos + 16);
      }
    }

    #endregion

    #region 构造函数

    public ParaIntFiveWrapper(byte[] data, int nStartPos, int nIndex, int nCount)
            : base(data, nStartPos, nIndex, nCount)
    {
     

    }

    #endregion

    #region 覆写函数

    public override string ToString()
    {
      string rtv = base.ToString();

      return rtv;
    }

    #endregion

  }

}
