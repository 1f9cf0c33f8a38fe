/*
 * Adds a section and an Angle to AnModelObject's Id, ModelObject and Line.
 */
namespace RENLATIA.SydeTro.XcAnalysis.Model
{
    public class AnSegment : AnModelObject
    {
        public AnSection Section { get; set; }

        public double Angle { get; set; }
    }
}
