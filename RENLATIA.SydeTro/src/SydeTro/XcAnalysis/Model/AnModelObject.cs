/*
 * Base for analysis model objects: an Id, the STModelObject it refers to, and its LineRelation.
 */
namespace RENLATIA.SydeTro.XcAnalysis.Model
{
    public class AnModelObject
    {
        public int Id { get; set; }

        public STModelObject ModelObject { get; set; }

        public LineRelation Line { get; set; }
    }
}
