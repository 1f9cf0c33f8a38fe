/*
 * Holds the stirrup and tie options for non-frame beams. Two values are strings: the number of
 * extra stirrups added on both sides at secondary beams, and the offset of the first stirrup from
 * the support face. The densified length and the tie configuration are popup choices. Hook angle,
 * haunch densification start, crossing-beam continuity and the count method are dropdown choices.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.CompilerServices;

namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// 梁-箍筋
    /// </summary>
    public partial class XcCalNoFramStirrup : DataModel.XcCalValueChange
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public XcCalNoFramStirrup()
        {
            // Runs on every new instance before the constructor returns.
            SetValue();
        }

        #region 属性


        /// <summary>
        /// 次梁两侧共增加箍筋数量
        /// </summary>
        [DisplayName("次梁两侧共增加箍筋数量")]
        public string LtwosaddscrupNum
        {
            // A count held as text; nothing here parses it, so non-integer text is stored
            // unchanged.
            get;
            set;
        }

        /// <summary>
        /// 起始箍筋距支座边的距离
        /// </summary>
        [DisplayName("起始箍筋距支座边的距离")]
        public string SrscrupdisBear
        {
            get;
            set;
        }

        /// <summary>
        /// 箍筋加密长度
        /// </summary>
        [DisplayName("箍筋加密长度")]
        public XcPopupBoxInfo ScrupcloLe
        {
            get;
            set;
        }

        /// <summary>
        /// 箍筋弯钩角度
        /// </summary>
        [DisplayName("箍筋弯钩角度")]
        public XcComBoxInfo ScruphkAn
        {
            get;
            set;
        }

        /// <summary>
        /// 加腋梁箍筋加密起始位置
        /// </summary>
        [DisplayName("加腋梁箍筋加密起始位置")]
        public XcComBoxInfo AddbscrupcloSt
        {
            get;
            set;
        }

        /// <summary>
        /// 井字梁相交时箍筋贯通设置
        /// </summary>
        [DisplayName("井字梁相交时箍筋贯通设置")]
        public XcComBoxInfo JlcroscrupThr
        {
            get;
            set;
        }

        /// <summary>
        /// 非框架梁箍筋，拉筋根数计算方式
        /// </summary>
        [DisplayName("非框架梁箍筋，拉筋根数计算方式")]
        public XcComBoxInfo LscrupljnumS
        {
            get;
            set;
        }

        /// <summary>
        /// 拉筋配置
        /// </summary>
        [DisplayName("拉筋配置")]
        public XcPopupBoxInfo LjSet
        {
            get;
            set;
        }

        #endregion
    }
}
