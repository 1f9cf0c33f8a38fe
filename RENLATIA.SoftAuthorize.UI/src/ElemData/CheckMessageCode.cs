/*
 * Holds one SMS verification exchange: SendMessage stores the code that MessageCommon sent, and
 * CheckCodeIsMatch compares the user's input with it.
 */
using ProductManager.Model;

namespace RENLATIA.SoftAuthorize.UI.ElemData
{
    public class CheckMessageCode
    {
        public CheckMessageCode()
        {
        }

        public CheckMessageCode(string phoneNumber)
        {
            this.PhoneNumber = phoneNumber;
            this.Cellphone = phoneNumber;
            this.Id = phoneNumber;
        }


        public string PhoneNumber { get; set; }
        public string Code { get; set; }
        //验证码所属的手机号
        public string Cellphone { get; set; }
        //验证码发往的手机号
        public string Id { get; set; }
        public UserInfo User { get; set; }

        public void SendMessage()
        {
            this.Code=MessageCommon.SendMessage(this.PhoneNumber);
        }

        public bool CheckCodeIsMatch(string txtCode)
        {
            // "-1" is MessageCommon's failure value, so a failed send never matches; the
            // comparison is exact, so " 4821" does not match 4821.
            if (string.IsNullOrEmpty(this.Code) || this.Code == "-1" || this.Code != txtCode)
            {
                return false;
            }
            return true;
        }
    }
}
