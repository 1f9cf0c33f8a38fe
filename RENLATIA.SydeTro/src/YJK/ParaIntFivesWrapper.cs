/*
 * Reads a count from the buffer 12 bytes past the list start and builds ParaIntFiveWrapper items
 * through Create. After the first read, the count is cached in m_nCount.
 */
namespace RENLATIA.YJK
{

  /// <summary>
  /// 结构5个参数的集合
  /// </summary>
  class ParaIntFivesWrapper : ElementsWrapper<ParaIntFiveWrapper>
  {
    #region 实现类继承的接口

    public override int Count
    {
      get
      {
        // A cached 0 means the count has not been read yet. A stored 0 also becomes 1, so the
        // getter never returns 0.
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
        // Updates the cache and writes the same value back at the offset the getter reads.
        m_nCount = value;
        int nOff = GetCountOffset();
        SetValue(m_data, m_nStartPos + nOff, value);
      }
    }

    public override int Size
    {
      get
      {
        // 16 bytes per entry. For example, Count 3 gives 48.
        return 16 * Count;
      }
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
      int rtv = 12;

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
    protected override ParaIntFiveWrapper Create(byte[] data, int nStartPos, int nIndex, int nCount)
    {
      return new ParaIntFiveWrapper(data, nStartPos, nIndex, nCount);
    }

    public override string ToString()
    {
      return base.ToString();
    }
    #endregion
  }

}
