/*
 * Base class holding only the integer Id shared by layers and sections.
 */
namespace RENLATIA.SydeTro.XcAnalysis.Model
{
    public class AnObject
    {
        public int Id { get; set; }
    }
}
