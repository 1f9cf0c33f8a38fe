/*
 * Holds the top longitudinal bar options for non-frame beams. Five values are free-text lengths:
 * the lap with erection bars, the span extension of the first row at interior supports, the
 * extensions of the second and third rows, and the end-support negative bar extension. One
 * dropdown choice picks the L used when the left and right spans differ.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.CompilerServices;

namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// 梁-上部纵筋
    /// </summary>
    public partial class XcCalNoFramUpLongBar : DataModel.XcCalValueChange
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public XcCalNoFramUpLongBar()
        {
            // Runs for each new instance before the caller can set any property.
            SetValue();
        }

        #region 属性


        /// <summary>
        /// 非通长筋与架立钢筋的搭接长度
        /// </summary>
        [DisplayName("非通长筋与架立钢筋的搭接长度")]
        public string LplapstupbarLe
        {
            // Lengths are strings, so no parsing or range check happens on assignment.
            get;
            set;
        }

        /// <summary>
        /// 上部中间支座第一排非通长筋伸入跨内的长度
        /// </summary>
        [DisplayName("上部中间支座第一排非通长筋伸入跨内的长度")]
        public string UmidbearfrlpinacLe
        {
            get;
            set;
        }

        /// <summary>
        /// 上部第二排非通长筋伸入跨内的长度
        /// </summary>
        [DisplayName("上部第二排非通长筋伸入跨内的长度")]
        public string UselpinacLe
        {
            get;
            set;
        }

        /// <summary>
        /// 上部第三排非通长筋伸入跨内的长度
        /// </summary>
        [DisplayName("上部第三排非通长筋伸入跨内的长度")]
        public string UthlpinacLe
        {
            get;
            set;
        }

        /// <summary>
        /// 当左右跨不等时，伸入小跨内负筋的L取值
        /// </summary>
        [DisplayName("当左右跨不等时，伸入小跨内负筋的L取值")]
        public XcComBoxInfo DifacinsmacubarL
        {
            get;
            set;
        }

        /// <summary>
        /// 直形非框架梁上部端支座负筋伸入跨内的长度
        /// </summary>
        [DisplayName("直形非框架梁上部端支座负筋伸入跨内的长度")]
        public string LupbearinacLe
        {
            get;
            set;
        }

        #endregion
    }
}
