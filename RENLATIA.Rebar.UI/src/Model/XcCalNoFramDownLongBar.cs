/*
 * Holds the bottom longitudinal bar options for non-frame beams. One distance is free text stored
 * as a string, and the anchorage length is a popup choice. Three dropdown choices cover how the
 * bars are handled at supports, at haunches and for in-place annotations.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.CompilerServices;

namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// 梁-下部纵筋
    /// </summary>
    public partial class XcCalNoFramDownLongBar : DataModel.XcCalValueChange
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public XcCalNoFramDownLongBar()
        {
            // Runs once for each new instance, before the object is handed to its creator.
            SetValue();
        }

        #region 属性


        /// <summary>
        /// 不伸入支座的下部钢筋距支座边的距离
        /// </summary>
        [DisplayName("不伸入支座的下部钢筋距支座边的距离")]
        public string OutbearbardisBear
        {
            // Kept as text, so nothing here checks that the distance is numeric or non-negative.
            get;
            set;
        }

        /// <summary>
        /// 直形非框架梁下部钢筋锚入支座的长度
        /// </summary>
        [DisplayName("直形非框架梁下部钢筋锚入支座的长度")]
        public XcPopupBoxInfo LdbarlaLe
        {
            get;
            set;
        }

        /// <summary>
        /// 下部通长筋遇支座做法
        /// </summary>
        [DisplayName("下部通长筋遇支座做法")]
        public XcComBoxInfo DbarmetbearMth
        {
            get;
            set;
        }

        /// <summary>
        /// 下部纵筋遇加腋做法
        /// </summary>
        [DisplayName("下部纵筋遇加腋做法")]
        public XcComBoxInfo DbarmetaddMth
        {
            get;
            set;
        }

        /// <summary>
        /// 下部原位标注钢筋做法
        /// </summary>
        [DisplayName("下部原位标注钢筋做法")]
        public XcComBoxInfo DseatbarMth
        {
            get;
            set;
        }

        #endregion
    }
}
