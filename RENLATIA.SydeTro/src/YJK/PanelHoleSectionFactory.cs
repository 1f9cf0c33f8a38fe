/*
 * Turns each position the base factory passes in into a PanelHoleSectionWrapper over the factory's
 * own byte buffer.
 */
namespace RENLATIA.YJK
{
  class PanelHoleSectionFactory : CreateElementFactory
  {

 

  
    protected override ElementWrapper CreateElement(int nPos, YJKVersion version)
    {
      return new PanelHoleSectionWrapper(this.data, nPos, version);
    }

    protected override void AddToDocument(YJKDoc doc, ElementWrapper ele)
    {

    }

  }
}
