/*
 * Subclass of CreateElementFactory whose two overrides, CreateElement and AddToDocument, both
 * throw ApplicationException instead of building or storing an element.
 */
using System;

namespace RENLATIA.YJK
{
    class ChildBeamPositionDeleteFactory: CreateElementFactory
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
