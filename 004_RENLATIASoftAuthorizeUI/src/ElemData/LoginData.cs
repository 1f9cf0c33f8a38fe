using System;

namespace RENLATIA.SoftAuthorize.UI.ElemData
{
    [Serializable]
    public class LoginData
    {
        public string CellPhone{ get; set; }
        public string Password { get; set; }
        public bool IsAutoLogin { get; set; }
        public bool IsRemember { get; set; }
    }
}
