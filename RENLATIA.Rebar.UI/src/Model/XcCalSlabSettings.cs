/*
 * Groups slab reinforcement settings into four holders: negative bars, stressed bars with column
 * and middle strips, common slab parameters, and column-cap bars. Most choices are XcComBoxInfo,
 * free-form lengths and distances are strings, and the distribution-bar layout uses
 * SlabSpreadRebarModel. None of these classes carry grid category or order attributes, only
 * display names.
 */
using Arthas;
using System.ComponentModel;
using RENLATIA.Rebar.UI.FenleVio;

namespace RENLATIA.Rebar.UI.Model
{
    #region 板钢筋计算-板负筋计算设置
    /// <summary>
    /// Negative-bar settings are all choices: anchorage of single-marked bars, whether
    /// middle-support marks include the support, the single-side length position and the count
    /// formula.
    /// </summary>
    public class XcCalSlabNegative
    {
        #region 负筋

        [DisplayName("单标注负筋锚入支座的长度")]
        public XcComBoxInfo MarkubarlabearLe { get; set; }

        [DisplayName("板中间支座负筋标注是否含支座")]
        public XcComBoxInfo FmidbearubarmarkconOr { get; set; }

        [DisplayName("单边标注支座负筋长度位置")]
        public XcComBoxInfo MarkubarLe { get; set; }

        [DisplayName("负筋根数计算公式")]
        public XcComBoxInfo FubarnumS { get; set; }
        #endregion
    }
    #endregion

    #region 板钢筋计算-选筋设置

    /// <summary>
    /// Covers bottom, top and cross-slab stressed bars, with separate entries for column-strip
    /// hidden beams and middle strips so each strip type keeps its own anchorage and count rule.
    /// </summary>
    public class XcCalSlabForceBar
    {
        #region 受力筋

        [DisplayName("板底钢筋伸入支座的长度")]
        public XcComBoxInfo FdbarinbearLe { get; set; }

        [DisplayName("板受力筋-板带钢筋按平均长度计算")]
        public XcComBoxInfo FfandfbbarasavleS { get; set; }

        [DisplayName("面筋（单标注跨板受力筋）伸入支座的锚固长度")]
        public XcComBoxInfo FbararinbearlaLe { get; set; }

        [DisplayName("受力筋根数计算方式")]
        public XcComBoxInfo FbarnumS { get; set; }

        [DisplayName("受力筋遇洞口或端部无支座时的弯折长度")]
        public XcComBoxInfo FbarmethoornobearbnLe { get; set; }

        [DisplayName("板带暗梁下部受力筋伸入支座的长度")]
        public XcComBoxInfo CbdanddkbdbarinbearLe { get; set; }

        [DisplayName("板带暗梁上部受力筋伸入支座的长度")]
        public XcComBoxInfo CbdanddkbubarinbearLe { get; set; }

        [DisplayName("跨中板带下部受力筋伸入支座的长度")]
        public XcComBoxInfo AcbddbarinbearLe { get; set; }

        [DisplayName("跨中板带上部受力筋伸入支座的长度")]
        public XcComBoxInfo AcbdbarinbearLe { get; set; }

        [DisplayName("柱上板带受力筋根数计算公式")]
        public XcComBoxInfo CbdfbarnumS { get; set; }

        [DisplayName("跨中板带受力筋根数计算公式")]
        public XcComBoxInfo AcbdfbarnumS { get; set; }

        [DisplayName("柱上板带-板带暗梁的箍筋起始位置")]
        public XcComBoxInfo CbdanddkscrupSt { get; set; }

        /// <summary>
        /// The only string in this class, so the hidden-beam stirrup densification length can take
        /// a written length instead of a fixed choice.
        /// </summary>
        [DisplayName("柱上板带-板带暗梁的箍筋加密长度")]
        public string CbdanddkscrupcloLe { get; set; }

        [DisplayName("跨板受力筋标注长度位置")]
        public XcComBoxInfo FfbarmarkLe { get; set; }

        [DisplayName("柱上板带暗梁部位是否扣除平行板带钢筋")]
        public XcComBoxInfo CbddkoutparbarOr { get; set; }

        #endregion
    }
    #endregion

    #region 板钢筋计算-通用设置

    public class XcCalSlabCommon
    {
        #region 板参数

        [DisplayName("起始受力钢筋，负筋距支座边距离")]
        public XcComBoxInfo StfbarubardisBear { get; set; }

        /// <summary>
        /// SlabSpreadRebarModel carries the distribution-bar setup as one object rather than as a
        /// single choice or string.
        /// </summary>
        [DisplayName("分布钢筋配置")]
        public SlabSpreadRebarModel FbbarSet { get; set; }

        [DisplayName("分布钢筋长度计算")]
        public XcComBoxInfo Fbbarles { get; set; }

        /// <summary>
        /// The distribution-bar and temperature-bar lap lengths are separate strings, so each can
        /// be written independently against negative or cross-slab bars.
        /// </summary>
        [DisplayName("分布筋与负筋（跨板受力筋）的搭接长度")]
        public string FbandubarlapLe { get; set; }

        [DisplayName("温度筋与负筋（跨板受力筋）的搭接长度")]
        public string TandubarlapLe { get; set; }

        [DisplayName("分布钢筋根数计算公式")]
        public XcComBoxInfo FbbarnumS { get; set; }

        [DisplayName("负筋（跨板受力筋）分布筋，温度筋是否带弯钩")]
        public XcComBoxInfo UfbbarhkOr { get; set; }

        [DisplayName("负筋-跨板受力筋在板内的弯折长度")]
        public XcComBoxInfo UbarinfloorbnLe { get; set; }

        [DisplayName("纵筋搭接接头错开百分率")]
        public XcComBoxInfo VbarlapPer { get; set; }

        /// <summary>
        /// String, so the temperature-bar start distance is written in as text rather than picked.
        /// </summary>
        [DisplayName("温度筋起步距离")]
        public string TbarstDis { get; set; }

        [DisplayName("马凳筋数量规则")]
        public XcComBoxInfo HorseNumberRule { get; set; }

        #endregion
    }
    #endregion

    #region 板钢筋计算-柱帽筋布置
    /// <summary>
    /// Column cap settings: the first stirrup start and the circular stirrup lap length are
    /// strings, while horizontal stirrup placement within the slab is a choice.
    /// </summary>
    public class XcCalSlabCap
    {
        #region    柱帽筋布置

        [DisplayName("柱帽第一根箍筋起步")]
        public string CcapfrscrupSt { get; set; }

        [DisplayName("柱帽圆形箍筋的搭接长度")]
        public string CcapcirscruplapLe { get; set; }

        [DisplayName("柱帽水平箍筋在板内布置")]
        public XcComBoxInfo CcaphscrupinF { get; set; }

        #endregion
    }
    #endregion
}
