/*
 * Reads two ints at offsets 0 and 4 of a fixed 8-byte record. The index and count given to the
 * constructor pass straight to RefElementWrapper.
 */
namespace RENLATIA.YJK
{

  /// <summary>
  /// 整形数，2个参数
  /// </summary>
  class ParaIntTwoWrapper : RefElementWrapper
  {
    #region 实现类继承的接口

    /// <summary>
    /// 大小
    /// </summary>
    public override int Size
    {
      get
      {
       
        // Covers the two 4-byte ints read by U1 and U2.
        return 8;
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
       
        // U2 starts where U1's four bytes end.
        return GetValue(m_data, m_nStartPos + 4);
      }
    }

    #endregion

    #region 构造函数

    public ParaIntTwoWrapper(byte[] data, int nStartPos, int nIndex, int nCount)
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
