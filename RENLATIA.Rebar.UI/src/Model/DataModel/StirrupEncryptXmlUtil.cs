using System.Runtime.CompilerServices;

namespace RENLATIA.Rebar.UI.Model.DataModel
{
    /// <summary>
    /// 图片数据操作实体
    /// </summary>
    public class StirrupEncryptXmlUtil
    {
        /// <summary>
        /// 箍筋模型宽度
        /// </summary>
        public string KZDJ
        {
            // The width and the densification length are both strings. Callers parse them, and an
            // unset value is null.
            get;
            set;
        }  

        /// <summary>
        /// 加密长度
        /// </summary>
        public string EncryptLength
        {
            get;
            set;  
        }
    }

    /// <summary>
    /// 箍筋图片SV
    /// </summary>
    public class StirrupImage
    {
        /// <summary>
        /// 图片地址
        /// </summary>
        public string ImagePath
        {
            // The path is stored as given. Nothing here checks that the file exists.
            get;
            set; 
        }

        /// <summary>
        /// 图片名称
        /// </summary>
        public string ImageName
        {
            get;
            set;
        }

    }

}
