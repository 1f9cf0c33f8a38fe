/*
 * A settings row for stirrups that keeps EncryptLength, IsAtlas and IsEncrypt as plain strings,
 * with no parsing or checks, and StirrupEncryptList as a sequence of entries.
 */
using System.Collections.Generic;
using RENLATIA.Rebar.UI.Model.DataModel;

namespace RENLATIA.Rebar.UI.FenleVio
{
   public class StirrupEncryptModel:RichItemViewModel
    {
        #region 字段
        private string encryptLength;
        private string isAtlas;
        private string isEncrypt;
        /// <summary>
        /// The assigned sequence is kept by reference; if it is a lazy LINQ query, it runs again
        /// each time it is enumerated.
        /// </summary>
        private IEnumerable<StirrupEncryptXmlUtil> stirrupEncryptList;
        #endregion
        #region 属性
        /// <summary>
        /// 加密长
        /// </summary>
        public string EncryptLength { get => encryptLength; set => encryptLength=value; }
        /// <summary>
        /// 是否图集
        /// </summary>
        public string IsAtlas { get => isAtlas; set => isAtlas = value; }
        /// <summary>
        /// 是否加密
        /// </summary>
        public string IsEncrypt { get => isEncrypt; set => isEncrypt=value; }
        /// <summary>
        /// 集合
        /// </summary>
        public IEnumerable<StirrupEncryptXmlUtil> StirrupEncryptList { get => stirrupEncryptList; set => stirrupEncryptList=value; }
        #endregion

        #region 构造函数
        /// <summary>
        /// Only the base gets the arguments; all four fields stay null until they are set through
        /// their properties.
        /// </summary>
        public StirrupEncryptModel(string group, string name, object value, string description = "") : base(group, name, value, description)
        {
        }
        #endregion
    }
}
