/*
 * Makes each entry of this string-parameter collection a StringWrapper over the same data, start,
 * index and count.
 */
namespace RENLATIA.YJK
{
  /// <summary>
  /// 一个结构3个字符串参数的项目的集合
  /// </summary>
  class ParaStrThreesWrapper : ElementsWrapper<StringWrapper>
  {
    protected override StringWrapper Create(byte[] data, int nStartPos, int nIndex, int nCount)
    {
      return new StringWrapper(data, nStartPos, nIndex, nCount);
    }
  }
}
