using System;

namespace ProductManager.Model
{
    /// <summary>
    /// Serializable, so every property here, including the passwords, is part of the serialized form.
    /// </summary>
    [Serializable]
    public class LoginData
    {
        //当前登录的信息
        public static LoginData currentLoginData;

        //程序界面标识
        public string UiKey { get; set; }
        public string Account { get; set; }
        public string PassWard { get; set; }
        public string PlainPassWard { get; set; }
        public bool AutoLogin { get; set; }
        public bool IsRemember { get; set; }
        public int? ModifiedState { get; set; }
    }
}
