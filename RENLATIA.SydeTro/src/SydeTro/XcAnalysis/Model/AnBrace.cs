/*
 * Subclass of AnModelObject with no members; its type alone distinguishes it.
 */
namespace RENLATIA.SydeTro.XcAnalysis.Model
{
    public class AnBrace : AnModelObject
    {
    }
}
