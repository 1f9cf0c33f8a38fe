/*
 * Plain data holder for one licence record, carrying the XC_Authorize columns except Flag between
 * AuthModelDal and CKLisence.
 */
using System;

namespace RENLATIA.SoftAuthorize.UI.ElemData
{
    internal sealed class AuthorizationModel
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int days { get; set; }
        public DateTime LastLoginDate { get; set; }
        public int Times { get; set; }
        public string AppUID { get; set; }
        public string PcName { get; set; }
        public int SoftId { get; set; }
    }
}
