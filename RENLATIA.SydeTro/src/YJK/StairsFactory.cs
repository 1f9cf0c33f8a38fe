/*
 * Four factories turn a byte position into a stair wrapper and file it into the document. Two
 * build StairsWrapper records for doc.Stairss, and two build StairsPositionWrapper records for
 * doc.StairsPositions. In each pair the Delete factory calls AddDelete and the other calls
 * AddNormal. So the same record layout lands in the deleted list or the normal list depending only
 * on which factory the caller chose.
 */
namespace RENLATIA.YJK
{
    internal class StairsDeleteFactory : CreateElementFactory
    {
        protected override ElementWrapper CreateElement(int nPos, YJKVersion version)
        {
            return new StairsWrapper(_Data, nPos, version);
        }

        protected override void AddToDocument(YJKDoc doc, ElementWrapper ele)
        {
            // The cast assumes ele came from this factory's CreateElement; another wrapper type
            // would throw InvalidCastException.
            doc.Stairss.AddDelete((StairsWrapper)ele);
        }
    }

    internal class StairsFactory : CreateElementFactory
    {
        protected override ElementWrapper CreateElement(int nPos, YJKVersion version)
        {
            return new StairsWrapper(_Data, nPos, version);
        }

        protected override void AddToDocument(YJKDoc doc, ElementWrapper ele)
        {
            doc.Stairss.AddNormal((StairsWrapper)ele);
        }
    }

    internal class StairsPositionDeleteFactory : CreateElementFactory
    {
        protected override ElementWrapper CreateElement(int nPos, YJKVersion version)
        {
            return new StairsPositionWrapper(_Data, nPos, version);
        }

        protected override void AddToDocument(YJKDoc doc, ElementWrapper ele)
        {
            // Positions are filed apart from the stairs themselves, in doc.StairsPositions.
            doc.StairsPositions.AddDelete((StairsPositionWrapper)ele);
        }
    }

    internal class StairsPositionFactory : CreateElementFactory
    {
        protected override ElementWrapper CreateElement(int nPos, YJKVersion version)
        {
            return new StairsPositionWrapper(_Data, nPos, version);
        }

        protected override void AddToDocument(YJKDoc doc, ElementWrapper ele)
        {
            doc.StairsPositions.AddNormal((StairsPositionWrapper)ele);
        }
    }
}
