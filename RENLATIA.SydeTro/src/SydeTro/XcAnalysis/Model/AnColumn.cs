/*
 * Adds nothing to AnModelObject; only the type itself differs.
 */
namespace RENLATIA.SydeTro.XcAnalysis.Model
{
    public class AnColumn : AnModelObject
    {
    }
}
