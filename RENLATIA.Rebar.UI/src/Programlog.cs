/*
 * Plain record of one program log row: its id, element id, creation date, text, category and
 * state.
 */
namespace RENLATIA.Rebar.UI
{
    public class Programlog
    {
        public int Id { get; set; }
        public string ElemId { get; set; }
        public string CreateDate { get; set; }
        public string LogText { get; set; }
        public string Category { get; set; }
        public string State { get; set; }
    }
}
