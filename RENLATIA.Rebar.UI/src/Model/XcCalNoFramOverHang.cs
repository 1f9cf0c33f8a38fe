/*
 * Holds the cantilever-span options for non-frame beams. Two lengths are entered as strings, and
 * the bottom bar anchorage into the support is a popup choice. One dropdown choice sets whether
 * the second top row is calculated as bent-up bars.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.CompilerServices;

namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// 梁-悬挑
    /// </summary>
    public partial class XcCalNoFramOverHang : DataModel.XcCalValueChange
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public XcCalNoFramOverHang()
        {
            // Runs once for each new instance before the constructor returns.
            SetValue();
        }

        #region 属性

        /// <summary>
        /// 悬挑跨上部第一排纵筋伸至悬挑跨端部的弯折长度
        /// </summary>
        [DisplayName("悬挑跨上部第一排纵筋伸至悬挑跨端部的弯折长度")]
        public string XlufrvbarinendacbnLe
        {
            // Stored as raw text with no parsing, so a non-numeric entry is kept as it is.
            get;
            set;
        }

        /// <summary>
        /// 悬挑跨上部第二排钢筋伸入跨内的长度
        /// </summary>
        [DisplayName("悬挑跨上部第二排钢筋伸入跨内的长度")]
        public string XlusevbarinacLe
        {
            get;
            set;
        }

        /// <summary>
        /// 悬挑跨下部钢筋锚入支座的长度
        /// </summary>
        [DisplayName("悬挑跨下部钢筋锚入支座的长度")]
        public XcPopupBoxInfo XldbarinbearLe
        {
            get;
            set;
        }

        /// <summary>
        /// 悬挑端第二排钢筋按弯起钢筋计算
        /// </summary>
        [DisplayName("悬挑端第二排钢筋按弯起钢筋计算")]
        public XcComBoxInfo XlsebarascurbarS
        {
            get;
            set;
        }

        #endregion
    }
}
