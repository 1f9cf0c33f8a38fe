/*
 * Holds the column rebar calculation settings, each exposed as a property whose DisplayName
 * attribute carries its Chinese label for display. The constructor leaves every property null, so
 * SetValue must run before the settings are read. Choice settings carry a fixed item list, popup
 * settings carry a label and a default value, and the two anchorage settings are plain strings.
 */
using Arthas.Controls;
using Autodesk.Revit.DB;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Xceed.Wpf.Toolkit;
using RENLATIA.Rebar.UI.ElemData;

namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// 柱计算设置
    /// </summary>
    public class XcCalColumn
    {
        /// <summary>
        /// Sets nothing, so every property stays null until SetValue is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcCalColumn()
        {
        }

        /// <summary>
        /// Builds new objects for every setting, so calling it again discards any values edited
        /// since the previous call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue()
        {
            // The default "直锚" is the first of the two items offered.
            IntoBaseType = new XcComBoxInfo("柱纵筋深入基础锚固形式", "直锚")
            {
                Items = { "直锚", "弯锚" }
            };
            IntoBaseLenght = new XcPopupBoxInfo("柱基础插筋弯折长度", 15);
            SeiLongBarOutLenght = new XcPopupBoxInfo("抗震柱纵筋露出长度", "800");
            LongBarLapStirrupDis = new XcComBoxInfo("纵筋搭接范围箍筋间距", "100/200")
            {
                Items = { "100/200", "50/100" }
            };
            // Stored as plain strings, so no item list or label object travels with these two
            // values; their labels come only from the DisplayName attributes.
            NoSecUpBarMoreBarAnc = "“箱”：依据设计";
            NoSecDownBarMoreBarAnc = "向上到梁或板底标高";
            // The default is kept as one comma-separated string with empty fields and is not split
            // here.
            StirrupEncSetting = new XcPopupBoxInfo("箍筋加密区设置", ",,500,,");
        }

        /// <summary>
        /// 柱纵筋深入基础锚固形式
        /// </summary>
        [System.ComponentModel.DisplayName("柱纵筋深入基础锚固形式")]
        public XcComBoxInfo IntoBaseType { get; set; }

        /// <summary>
        /// 柱基础插筋弯折长度
        /// </summary>
        [System.ComponentModel.DisplayName("柱基础插筋弯折长度")]
        public XcPopupBoxInfo IntoBaseLenght { get; set; }

        /// <summary>
        /// 柱纵筋露出长度
        /// </summary>
        [System.ComponentModel.DisplayName("抗震柱纵筋露出长度")]
        public XcPopupBoxInfo SeiLongBarOutLenght { get; set; }

        /// <summary>
        /// 纵筋搭接范围箍筋间距
        /// </summary>
        [System.ComponentModel.DisplayName("纵筋搭接范围箍筋间距")]
        public XcComBoxInfo LongBarLapStirrupDis { get; set; }

        /// <summary>
        /// 根数不变截面上柱多出的钢筋锚固
        /// </summary>
        [System.ComponentModel.DisplayName("不变截面上柱多出的钢筋锚固")]
        public string NoSecUpBarMoreBarAnc { get; set; }

        /// <summary>
        /// 根数不变截面下柱多出的钢筋锚固
        /// </summary>
        [System.ComponentModel.DisplayName("不变截面下柱多出的钢筋锚固")]
        public string NoSecDownBarMoreBarAnc { get; set; }

        /// <summary>
        /// 箍筋加密区设置
        /// </summary>
        [System.ComponentModel.DisplayName("箍筋加密区设置")]
        public XcPopupBoxInfo StirrupEncSetting { get; set; }
    }
}
