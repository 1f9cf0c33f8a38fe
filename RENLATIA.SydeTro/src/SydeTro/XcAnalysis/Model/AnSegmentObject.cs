/*
 * Subclass of AnModelObject with no members; only its type differs.
 */
namespace RENLATIA.SydeTro.XcAnalysis.Model
{
    public class AnSegmentObject : AnModelObject
    {
    }
}
