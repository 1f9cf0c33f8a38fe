namespace RENLATIA.SoftAuthorize.UI.ElemData
{
    class CheckMessageCode
    {
        public CheckMessageCode(string phoneNumber)
        {
            this.PhoneNumber = phoneNumber;
        }


        public string PhoneNumber { get; set; }
        string Code { get; set; }

        public void SendMessage()
        {
            this.Code=MessageCommon.SendMessage(this.PhoneNumber);
        }

        public bool CheckCodeIsMatch(string txtCode)
        {
            if (string.IsNullOrEmpty(this.Code) || this.Code == "-1" || this.Code != txtCode)
            {
                return false;
            }
            return true;
        }
    }
}
