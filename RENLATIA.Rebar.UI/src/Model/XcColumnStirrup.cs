using System.Collections.Generic;
using System.ComponentModel;

namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// One stirrup leg combination for a column. The B side and the H side each carry a leg count,
    /// a layout type of 1 or 2 as the property notes state, and the list of type options.
    /// </summary>
    public class XcColumnStirrup
    {
        /// <summary>
        /// 肢数组合
        /// </summary>
        [DisplayName("肢数组合")]
        public string Name { get; set; }
        /// <summary>
        /// B边肢数
        /// </summary>
        [DisplayName("B边肢数")]
        public int BNum { get; set; }
        /// <summary>
        /// B边肢数类型：1为AX/2形式，2为AY*B/2形式
        /// </summary>
        [DisplayName("B边肢数类型")]
        public int BType { get; set; }
        /// <summary>
        /// B边肢数类型选项
        /// </summary>
        [DisplayName("B边肢数类型选项")]
        public List<int> BTypeItems { get; set; }

        /// <summary>
        /// H边肢数
        /// </summary>
        [DisplayName("H边肢数")]
        public int HNum { get; set; }
        /// <summary>
        /// H边肢数类型：1为AX/2形式，2为AY*B/2形式
        /// </summary>
        [DisplayName("H边肢数类型")]
        public int HType { get; set; }
        /// <summary>
        /// H边肢数类型选项
        /// </summary>
        [DisplayName("H边肢数类型选项")]
        public List<int> HTypeItems { get; set; }

        /// <summary>
        /// B边肢数（选择窗口）
        /// </summary>
        public int BLimbCount { get; set; }

        /// <summary>
        /// H边肢数（选择窗口）
        /// </summary>
        public int HLimbCount { get; set; }

        /// <summary>
        /// B边箍筋图片
        /// </summary>
        public string BImageSource { get; set; }

        /// <summary>
        /// H边箍筋图片
        /// </summary>
        public string HImageSource { get; set; }

        /// <summary>
        /// Both leg counts are chosen, so the drawings that fit them can be offered.
        /// </summary>
        public bool IsInit => BLimbCount > 0 && HLimbCount > 0;

        /// <summary>
        /// The rows of the stirrup detail.
        /// </summary>
        public List<RENLATIA.Rebar.UI.StirrUps.XcStirrupDetail> StirrupDetails { get; set; } = new List<RENLATIA.Rebar.UI.StirrUps.XcStirrupDetail>();

        /// <summary>
        /// The B side's stirrup drawing.
        /// </summary>
        public string BImage { get; set; }

        /// <summary>
        /// The H side's stirrup drawing.
        /// </summary>
        public string HImage { get; set; }

        /// <summary>
        /// The row's key, HNum * 100 + BNum (the settings window sets it).
        /// </summary>
        public int Number { get; set; }

        /// <summary>
        /// The section's sides B and D (mm) the combination is for.
        /// </summary>
        public int B { get; set; }

        public int D { get; set; }

        /// <summary>
        /// "内置" for a built-in row, "自定义" for one the user added.
        /// </summary>
        public string BelongTo { get; set; }

        /// <summary>
        /// The row's number in the settings; -1 for a row added in the window.
        /// </summary>
        public int Id { get; set; }

        public int Dis { get; set; }

        /// <summary>
        /// The names of the stirrup drawings that fit the leg counts, and the one chosen.
        /// </summary>
        public List<string> ImgInfor { get; set; } = new List<string>();

        public XcChosenImage ChosenImg { get; set; } = new XcChosenImage();

        /// <summary>
        /// The option chosen for each side's leg count (0: as written).
        /// </summary>
        public int BSelect { get; set; }

        public int HSelect { get; set; }

        /// <summary>
        /// Whether drawings were chosen for both sides, and each side's drawing form ("...mm").
        /// </summary>
        public bool Suit { get; set; }

        public string BForm { get; set; }

        public string HForm { get; set; }

        /// <summary>
        /// Takes the identity of the saved row this edit replaces: its Id, BelongTo and Dis.
        /// </summary>
        public void UpdateTheoryStirrup(XcColumnStirrup saved)
        {
            this.Id = saved.Id;
            this.BelongTo = saved.BelongTo;
            this.Dis = saved.Dis;
        }
    }

    /// <summary>
    /// The stirrup drawing chosen for a row, by its name.
    /// </summary>
    public class XcChosenImage
    {
        public string AssetId { get; set; } = "";
    }
}
