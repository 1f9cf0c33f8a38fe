/*
 * Each block becomes an UnknowWrapper over the factory buffer. AddToDocument leaves the YJKDoc
 * unchanged, so the block is never added to it.
 */
namespace RENLATIA.YJK
{
    /// <summary>
    /// 数据类型为无所谓的方块 012C30类型 ---不能被删除
    /// </summary>
    class UnknowSignFactory : CreateElementFactory
    {

        protected override ElementWrapper CreateElement(int nPos, YJKVersion version)
        {
            return new UnknowWrapper(this._buffer, nPos, version);
        }

        protected override void AddToDocument(YJKDoc doc, ElementWrapper ele)
        {
            
        }
    }
}
