namespace RENLATIA.SoftAuthorize.UI.ElemData
{
    public class UserShowModel
    {
        public int SoftId { get; set; }
        public string SoftName { get; set; }
        public string ApplyCode { get; set; }
        public string EndDate { get; set; }
    }
}
