/*
 * Wraps a counted list of ParaIntOneWrapper records over a shared byte buffer, with Create
 * building each record. The count is stored 4 bytes after the list start, read lazily into
 * m_nCount and written back by the setter. One constructor takes only the buffer and start
 * position; the other also takes an index and a count.
 */
namespace RENLATIA.YJK
{

  /// <summary>
  /// 结构1个参数的集合
  /// </summary>
  class ParaIntOnesWrapper : ElementsWrapper<ParaIntOneWrapper>
  {
    #region 实现类继承的接口

    /// <summary>
    /// 当前结构体的数目
    /// </summary>
    public override int Count
    {
      get
      {
        // Reads the buffer only while the cache is 0. A stored 0 is reported as 1.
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
        // Writes to the same offset the getter reads, so later reads agree with the buffer.
        SetValue(m_data, m_nStartPos + nOff, value);
      }
    }


    public override int Size
    {
      get
      {
       
        // 12 bytes plus 8 per record. For example, Count 2 gives 28.
        int rtv = 8 * Count + 12;

        return rtv;
      }
    }

    #endregion

    #region 构造函数

    public ParaIntOnesWrapper(byte[] data, int nStartPos)
      : base(data, nStartPos)
    {
    }

    public ParaIntOnesWrapper(byte[] data, int nStartPos, int nIndex, int nCount)
      : base(data, nStartPos, nIndex, nCount)
    {
    }
    #endregion

    #region 覆写函数

    /// <summary>
    /// 创建nCount结构参数
    /// </summary>
    /// <param name="nPos"></param>
    /// <param name="nCount"></param>
    protected override void CreateElements(int nPos, int nCount)
    {
   


    }

    /// <summary>
    /// 获取参数中个体数目的数据偏移
    /// </summary>
    /// <returns></returns>
    protected override int GetCountOffset()
    {
      int rtv = 4;

      return rtv;
    }

    /// <summary>
    /// 创建一个结构参数
    /// </summary>
    /// <param name="data"></param>
    /// <param name="nStartPos"></param>
    /// <param name="nIndex"></param>
    /// <param name="nCount"></param>
    /// <returns></returns>
    protected override ParaIntOneWrapper Create(byte[] data, int nStartPos, int nIndex, int nCount)
    {
      return new ParaIntOneWrapper(data, nStartPos, nIndex, nCount);
    }

    public override string ToString()
    {
      string rtv = base.ToString();

      return rtv;
    }
    #endregion
  }

}
