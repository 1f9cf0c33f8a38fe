using System;

namespace RENLATIA.Rebar.UI.Utilitys.ExtendedParameters
{
    /// <summary>
    /// 构件上的扩展参数：梁类型的截面尺寸参数名，及保存构件钢筋数据（JSON）的共享参数
    /// </summary>
    public static class ParameterBIM
    {
        /// <summary>
        /// 截面宽
        /// </summary>
        public const string XC_NAME_B = "B";

        /// <summary>
        /// 截面高
        /// </summary>
        public const string XC_NAME_H = "H";

        /// <summary>
        /// 截面高 H1
        /// </summary>
        public const string XC_NAME_H1 = "H1";

        /// <summary>
        /// 钢筋数据（JSON）共享参数
        /// </summary>
        public static readonly Guid JsonSms = new Guid("6f1c2a3e-5b7d-4e21-9a0c-3d8e4b2f7a15");
    }
}
