/*
 * Reads three ints at offsets 0, 4 and 8 of a fixed 12-byte record. The index and count go to
 * RefElementWrapper unchanged.
 */
namespace RENLATIA.YJK
{

  /// <summary>
  /// 整形数，3个参数
  /// </summary>
  class ParaIntThreeWrapper : RefElementWrapper
  {
    #region 实现类继承的接口
    /// <summary>
    /// 大小
    /// </summary>
    public override int Size
    {
      get
      {
       
        // Covers the three 4-byte ints read by U1 to U3.
        return 12;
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

    #endregion

    #region 构造函数

    /// <summary>
    /// Keeps no state of its own: every property reads m_data at m_nStartPos each time it is
    /// called.
    /// </summary>
    public ParaIntThreeWrapper(byte[] data, int nStartPos, int nIndex, int nCount)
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
