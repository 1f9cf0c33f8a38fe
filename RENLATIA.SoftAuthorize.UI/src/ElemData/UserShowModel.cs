/*
 * Row model for a list view, pairing a software entry's id, name, apply code and end date with a
 * display item and value.
 */
namespace RENLATIA.SoftAuthorize.UI.ElemData
{
    public class UserShowModel
    {
        public int SoftId { get; set; }
        public string SoftName { get; set; }
        public string ApplyCode { get; set; }
        public string EndDate { get; set; }
        //列表显示的项与值
        public string Item { get; set; }
        public string Value { get; set; }
    }
}
