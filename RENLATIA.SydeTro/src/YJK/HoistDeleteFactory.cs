/*
 * Builds a DeleteElementWrapper at the given position using Sign.Length, and adds nothing to the
 * YJKDoc.
 */
namespace RENLATIA.YJK
{
	class HoistDeleteFactory : CreateElementFactory
	{
		protected override ElementWrapper CreateElement(int nPos, YJKVersion version)
		{
			return new DeleteElementWrapper(m_Data, nPos, Sign.Length, version);
		}

		protected override void AddToDocument(YJKDoc doc, ElementWrapper ele)
		{
			
		}
	}
}
