/*
 * Subclass of AnModelObject with no members; its type alone marks it.
 */
namespace RENLATIA.SydeTro.XcAnalysis.Model
{
    public class AnWall : AnModelObject
    {
    }
}
