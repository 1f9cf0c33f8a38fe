/*
 * Creates DeleteElementWrapper elements over the shared data, passing Sign.Length and the version
 * along.
 */
using RENLATIA.SydeTro.Framework;

namespace RENLATIA.YJK
{
    class NodeColumnDeleteSignFactory : CreateElementFactory
    {
        protected override ElementWrapper CreateElement(int nPos, YJKVersion version)
        {
            return new DeleteElementWrapper(this._DataList, nPos, Sign.Length, version);
        }
    }
}
