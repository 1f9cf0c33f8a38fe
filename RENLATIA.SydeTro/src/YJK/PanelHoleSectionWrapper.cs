/*
 * Describes a section record whose byte size is derived from the lengths of two name strings and
 * whose message position comes from a StartPosWrapper. An instance is made in one of two ways:
 * over a byte buffer and start position that are handed to SectionWrapper, or around a
 * StartPosWrapper with Num set to 1.
 */
namespace RENLATIA.YJK
{

  class PanelHoleSectionWrapper : SectionWrapper
  {
    #region 实现类继承的接口
    public StartPosWrapper _Start;
    /// <summary>
    /// 当前元素的整体大小
    /// </summary>
    public override int Size
    {
      get
      {
        // A fixed 32 bytes plus two bytes per character of each name. For example, names of 3 and
        // 5 characters give 32 + 6 + 10 = 48. Both names must be set when Size is read, because a
        // null name throws.
        return 32 + this.CustomName.Length * 2 + this.SectionName.Length * 2;
      }
    }
    #endregion
    #region 与外部实现相关的属性

    public int MessageStart
    {
      get
      {
        // Only the StartPosWrapper constructor sets _Start, so an instance built any other way
        // throws here.
        return _Start.Postion;
      }
   
    }

    public int Id { get; set; }

    public int Name1 { get; set; }

    public int Name2 { get; set; }

    public int CustomNameCout { get; set; }

    public int CustomBlackCout { get; set; }

    public string CustomName { get; set; }

    public int SectionNameCout { get; }

    public int SectionBlackCout { get; set; }

    public string SectionName { get; set; }

    public int SectionType { get; set; }

    public int Num { get; set; }

    #endregion

    #region 构造函数 前面添加属性
    public PanelHoleSectionWrapper()
    {
    }

    public PanelHoleSectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
    {
    
    }

    public PanelHoleSectionWrapper(StartPosWrapper start, YJKVersion version)
    {
          _Start = start;
        this.Num = 1;
    }

    #endregion

  
    #region 公开函数

    /// <summary>
    /// 建立一个截面
    /// </summary>
    /// <param name="data"></param>
    /// <param name="nPos"></param>
    /// <param name="version"></param>
    /// <returns></returns>
    public PanelHoleSectionWrapper CreateSection(byte[] data, int nPos, YJKVersion version)
    {
      return new PanelHoleSectionWrapper(data, nPos, version);
    }

    #endregion

  }

}
