/*
 * Builds a ColumnSectionWrapper from the main environment's data at the factory's Start position,
 * then stores it as ColumnSections on a YJKDocBaseV1015 document.
 */
using PvLogiciels.dotNetProtector.Runtime;

namespace RENLATIA.YJK.Base
{
    internal class ColumnSectionFactory : CreateBaseElementFactory
    {
        [SecurityCriticalAttributePlusInlinePreventionAspect()]
        protected override ElementWrapper CreateBaseElement( int nPos, YJKBaseVersion version )
        {
            // The nPos argument is ignored, and this.Start gives the read position.
            return new ColumnSectionWrapper( this.BaseDocument.MainEnv.Data, this.Start, version );
        }

        [SecurityCriticalAttributePlusInlinePreventionAspect()]
        protected override void AddToDocument( YJKDocBase doc, ElementWrapper ele )
        {
            // doc must be a YJKDocBaseV1015; otherwise docbase is null and the assignment throws
            // NullReferenceException.
            YJKDocBaseV1015 docbase = doc as YJKDocBaseV1015;
            docbase.ColumnSections = ( ColumnSectionWrapper ) ele;
        }
    }
}
