using System.ComponentModel;
using System.Windows;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Base.Rebar;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Section;
using RENLATIA.SydeTro.Specialized;
using ProtectedDeleteAttribute = PvLogiciels.dotNetProtector.Runtime.ProtectedDelete;


namespace RENLATIA.SydeTro.Base
{
    #region 类 阶形扩展独立_基础

    /// <summary>
    /// 阶形扩展独立_基础
    /// </summary>
    public class STSingleBasic : STFootingWithStepSection
    {
        #region 公开属性

        /// <summary>
        /// 类别
        /// </summary>
        public override Category Category { [ProtectedDelete] get { return default(Category); } }

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        [ProtectedDelete]
        public STSingleBasic() { }

        #endregion
    }

    #endregion
}
