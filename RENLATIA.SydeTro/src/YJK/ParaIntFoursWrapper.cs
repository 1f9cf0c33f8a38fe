/*
 * Wraps a counted list of ParaIntFourWrapper records, each built by Create over the same buffer.
 * The count sits 12 bytes after the list start. It is read once and then held in m_nCount until
 * the setter changes it.
 */
namespace RENLATIA.YJK
{

  /// <summary>
  /// 结构4个参数的集合
  /// </summary>
  class ParaIntFoursWrapper : ElementsWrapper<ParaIntFourWrapper>
  {


    #region 实现类继承的接口

    public override int Count
    {
      get
      {
        // A cached 0 triggers a read from the buffer. A stored count of 0 is treated as 1, so
        // setting 0 makes the next read return 1.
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
        // 16 bytes per record. For example, Count 4 gives 64.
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
    protected override ParaIntFourWrapper Create(byte[] data, int nStartPos, int nIndex, int nCount)
    {
      return new ParaIntFourWrapper(data, nStartPos, nIndex, nCount);
    }

    public override string ToString()
    {
      string rtv = base.ToString();

      return rtv;
    }
    #endregion
  }

}
