/*
 * Wraps a counted list of ParaIntTwoWrapper records, each made by Create. The count is held 4
 * bytes after the list start; it is read into m_nCount on first use and rewritten by the setter.
 * The parameterless constructor passes nothing to the base, while the other passes the buffer,
 * start, index and count.
 */
namespace RENLATIA.YJK
{

  /// <summary>
  /// 一个结构2个参数的项目的集合
  /// </summary>
  class ParaIntTwosWrapper : ElementsWrapper<ParaIntTwoWrapper>
  {
    #region 实现类继承的接口

    public override int Count
    {
      get
      {
        // The buffer is read only when the cache is 0. A stored 0 becomes 1.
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
        m_nCount = value;
        int nOff = GetCountOffset();
        SetValue(m_data, m_nStartPos + nOff, value);
      }
    }

    public override int Size
    {
      get
      {
        // 12 bytes plus 8 per record. For example, Count 3 gives 36.
        int rtv = 8 * Count + 12;

        return rtv;
      }
    }

    #endregion

    #region 构造函数

    public ParaIntTwosWrapper()
    {
    }

    public ParaIntTwosWrapper(byte[] data, int nStartPos, int nIndex, int nCount)
      : base(data, nStartPos, nIndex, nCount)
    {
    }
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
      // The same count offset as ParaIntOnesWrapper, unlike the 12 used by the three-, four- and
      // five-int lists.
      int rtv = 4;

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
    protected override ParaIntTwoWrapper Create(byte[] data, int nStartPos, int nIndex, int nCount)
    {
      return new ParaIntTwoWrapper(data, nStartPos, nIndex, nCount);
    }

    public override string ToString()
    {
      string rtv = base.ToString();

      return rtv;
    }
    #endregion
  }

}
