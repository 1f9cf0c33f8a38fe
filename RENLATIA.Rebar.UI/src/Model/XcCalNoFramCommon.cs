/*
 * Holds the common calculation options for non-frame beams as settable properties. Each property
 * has a DisplayName attribute that UI or reflection code can read as its caption. Dropdown choices
 * are XcComBoxInfo values, and the single popup option is an XcPopupBoxInfo.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// 通用设置
    /// </summary>
    public partial class XcCalNoFramCommon : DataModel.XcCalValueChange
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public XcCalNoFramCommon()
        {
            // Runs on every new instance, so whatever SetValue does happens before any caller can
            // read or set these properties.
            SetValue();
        }

        #region 属性

        /// <summary>
        /// 纵筋搭接接头错开百分率（不考虑架立筋）
        /// </summary>
        [DisplayName("纵筋搭接接头错开百分率（不考虑架立筋）")]
        public XcComBoxInfo VbarlapPerNoStUpbar
        {
            // Assigning this auto-property runs no code of its own; it just stores the reference,
            // which may be null.
            get; set;
        }

        /// <summary>
        /// 宽高均相等的非框架梁L型、十字相交互为支座
        /// </summary>
        [DisplayName("宽高均相等的非框架梁L型、十字相交互为支座")]
        public XcComBoxInfo EqbhlcroasBear
        {
            get;
            set;
        }

        /// <summary>
        /// 截面小的非框架梁是否以截面大的非框架梁为支座
        /// </summary>
        [DisplayName("截面小的非框架梁是否以截面大的非框架梁为支座")]
        public XcComBoxInfo SmlasbglbearOr
        {
            get;
            set;
        }

        /// <summary>
        /// 梁以平行相交的墙为支座
        /// </summary>
        [DisplayName("梁以平行相交的墙为支座")]
        public XcComBoxInfo BasparwBear
        {
            get;
            set;
        }

        /// <summary>
        /// 梁垫铁计算设置
        /// </summary>
        [DisplayName("梁垫铁计算设置")]
        public XcPopupBoxInfo BhornSet
        {
            get;
            set;
        }

        /// <summary>
        /// 梁中间支座处左右均有加腋时，加腋钢筋做法
        /// </summary>
        [DisplayName("梁中间支座处左右均有加腋时，加腋钢筋做法")]
        public XcComBoxInfo BmidbearfraddbarMth
        {
            get;
            set;
        }

        #endregion
    }
}
