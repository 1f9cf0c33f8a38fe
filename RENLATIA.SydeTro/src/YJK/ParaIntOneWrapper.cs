/*
 * Reads a single int at the start of a 4-byte record. The index and count passed to the
 * constructor go to RefElementWrapper unchanged.
 */
namespace RENLATIA.YJK
{

  /// <summary>
  /// 整形数，1个参数
  /// </summary>
  class ParaIntOneWrapper : RefElementWrapper
  {
    #region 实现类继承的接口

    /// <summary>
    /// 大小
    /// </summary>
    public override int Size
    {
      get
      {
       
        // Matches the one int that U1 reads at offset 0.
        return 4;
      }
    }

    #endregion

    #region 与外部实现相关的属性

    /// <summary>
    /// 参数
    /// </summary>
    public int U1
    {
      get
      {
       
        return GetValue(m_data, m_nStartPos + 0);
      }
    }


    #endregion

    #region 构造函数

    public ParaIntOneWrapper(byte[] data, int nStartPos, int nIndex, int nCount)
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
