/*
 * Wraps each block it is given as an UnknowWrapper over the factory buffer. AddToDocument is
 * empty, so the block is read but never added to the YJKDoc.
 */
namespace RENLATIA.YJK
{
    /// <summary>
    ///未知的不显示构件 012C30 类型 ---关闭软件重启后删除
    /// </summary>
    class UnknowDeleteSignFactory : CreateElementFactory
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
