/*
 * Serializable record of one AdditionalInfo row: a unique id and three free-text fields, read and
 * written by XcAdditionalInfoDal.
 */
namespace RENLATIA.Rebar.UI.ElemData
{
    /// <summary>
    /// 附属构件汇总表
    /// </summary>
    [System.Serializable]
    public class XcAdditionalInfo
    {
        public string UniqueId  //唯一ID
        {
            get; set; }

        public string Info1 //附加信息1
        {
            get; set; }

        public string Info2 //附加信息2
        {
            get; set; }

        public string Info3 //附属信息3
        {
            get; set; }

     }
}
