/*
 * Creates an UnknowSectionWrapper over the factory buffer for each position. Nothing reaches the
 * document, because AddToDocument has an empty body.
 */
namespace RENLATIA.YJK
{
    /// <summary>
    /// 没有引用的断面，有可能是自定义断面 012c30---绘图时自动删除
    /// </summary>
    class UnknowSectionFactory : CreateElementFactory
    {
        protected override ElementWrapper CreateElement(int nPos, YJKVersion version)
        {
            return new UnknowSectionWrapper(this._buffer, nPos, version);
        }


        protected override void AddToDocument(YJKDoc doc, ElementWrapper ele)
        {
            
        }
    }
}
