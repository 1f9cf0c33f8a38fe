using RENLATIA.SydeTro.Framework;

namespace RENLATIA.YJK
{
    /// <summary>
    /// This factory only builds wrappers and adds nothing to the document.
    /// </summary>
    class NodeColumnDeleteSignFactory : CreateElementFactory
    {
        protected override ElementWrapper CreateElement(int nPos, YJKVersion version)
        {
            return new NodeColumnDeleteSignWrapper(this._DataList, nPos, version);
        }
    }
}
