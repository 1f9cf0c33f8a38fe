/*
 * Adds no members; only its type sets it apart from AnModelObject.
 */
namespace RENLATIA.SydeTro.XcAnalysis.Model
{
    public class AnBeam : AnModelObject
    {
    }
}
