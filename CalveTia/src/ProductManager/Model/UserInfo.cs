/*
 * Serializable user record holding contact, company, validity dates, machine identity, login times
 * and status flags. The XmlIgnore properties are aliases that read and write existing properties,
 * so XmlSerializer writes each value once under its primary name.
 */
using System;
using System.ServiceModel;
using System.Xml.Serialization;
namespace ProductManager.Model
{ 
  [Serializable]
    public  class UserInfo
    {
        public string CellPhone { get; set; }

        public string CellPhoneCode { get; set; }

        public string Name { get; set; }

        public string PassWord { get; set; }

        public string CompanyName { get; set; }

        public string CompanyPhone { get; set; }

        /// <summary>
        /// DateTime is not nullable, so an unset date holds DateTime.MinValue.
        /// </summary>
        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        //验证注册标识
        public string ComputerId { get; set; }

        //电脑标识
        public string ComputerName { get; set; }

        //客户端登陆时间
        public DateTime ClientLoginDateTime { get; set; }

        //服务端登陆时间
        public DateTime SvcLoginDateTime { get; set; }

        /// <summary>
        /// Plain int, so an unset SoftId reads as zero.
        /// </summary>
        public int SoftId { get; set; }

        //以下四个字段不会影响数据库里的字段只作为中间量传递使用
        public bool IsValid { get; set; }

        public bool IsLogin { get; set; }

        //用于标识网络时间
        public bool IsNet { get; set; }

        public bool IsEnd { get; set; }

        //以下为同一字段的另一名称
        [XmlIgnore]
        public string Password { get { return this.PassWord; } set { this.PassWord = value; } }

        /// <summary>
        /// Assigning UnitName overwrites CompanyName, and both names always return the same value.
        /// </summary>
        [XmlIgnore]
        public string UnitName { get { return this.CompanyName; } set { this.CompanyName = value; } }

        [XmlIgnore]
        public string UnitTelephone { get { return this.CompanyPhone; } set { this.CompanyPhone = value; } }

        /// <summary>
        /// XmlSerializer skips PcName, and its value is stored in ComputerName.
        /// </summary>
        [XmlIgnore]
        public string PcName { get { return this.ComputerName; } set { this.ComputerName = value; } }

        //注册提示(注册时为手机号)
        public string Tips { get; set; }

        //当前登录信息
        public LoginData CurrentLoginInfo { get; set; }

        //修改状态：2 网络注册，3 须先选单点授权
        public int ModifiedState { get; set; }
    }
}
