/*
 * Overrides CreateElementFactory's CreateElement and AddToDocument; each throws
 * ApplicationException, so no wrapper is created or added to a YJKDoc.
 */
using System;

namespace RENLATIA.YJK
{
    class ChildBeamPositionFactory: CreateElementFactory
    {
        protected override ElementWrapper CreateElement(int nPos, YJKVersion version)
        {
            throw new ApplicationException();

        }

        protected override void AddToDocument(YJKDoc doc, ElementWrapper ele)
        {
            throw new ApplicationException();

        }
    }
}
