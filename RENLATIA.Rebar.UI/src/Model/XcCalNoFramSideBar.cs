/*
 * Holds the side-face and hanger bar options for non-frame beams, each captioned by its
 * DisplayName. The anchorage and lap lengths are plain strings. The bar treatments at supports and
 * for in-place annotations are dropdown choices, and the hanger bend angle is a popup choice.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.CompilerServices;

namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// 梁-侧面钢筋
    /// </summary>
    public partial class XcCalNoFramSideBar : DataModel.XcCalValueChange
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public XcCalNoFramSideBar()
        {
            // Runs for every new instance before the caller receives it.
            SetValue();
        }

        #region 属性

        /// <summary>
        /// 侧面构造筋的锚固长度
        /// </summary>
        [DisplayName("侧面构造筋的锚固长度")]
        public string SbarlaLe
        {
            // Anchorage and lap lengths stay strings, so unit and range checks are left to whoever
            // reads them.
            get;
            set;
        }

        /// <summary>
        /// 侧面通长筋遇支座做法
        /// </summary>
        [DisplayName("侧面通长筋遇支座做法")]
        public XcComBoxInfo SbarmetbeatMth
        {
            get;
            set;
        }

        /// <summary>
        /// 侧面构造筋的搭接长度
        /// </summary>
        [DisplayName("侧面构造筋的搭接长度")]
        public string SbarlapLe
        {
            get;
            set;
        }

        /// <summary>
        /// 梁侧面原位标注筋做法
        /// </summary>
        [DisplayName("梁侧面原位标注筋做法")]
        public XcComBoxInfo BsseatbarMth
        {
            get;
            set;
        }

        /// <summary>
        /// 吊筋锚固长度
        /// </summary>
        [DisplayName("吊筋锚固长度")]
        public string DbarlaLe
        {
            get;
            set;
        }

        /// <summary>
        /// 吊筋弯折角度
        /// </summary>
        [DisplayName("吊筋弯折角度")]
        public XcPopupBoxInfo DbarbnLe
        {
            get;
            set;
        }

        #endregion
    }
}
