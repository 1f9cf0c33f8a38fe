/*
 * Holds the constructional column (构造柱) settings. SetValue, called from the constructor, builds
 * two popup formula editors and five option lists, and sets the anchorage stirrup count to 2. Each
 * popup carries caption/value pairs in PopUpEditValues and a PopUpTimeInfo whose Name repeats the
 * setting caption and whose Time starts empty. Calling SetValue again replaces every object it
 * builds and resets the count to 2, which discards earlier edits.
 */
using System.ComponentModel;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// 构造柱
    /// </summary>
    public class XcCalGZColumn
    {
        public XcCalGZColumn()
        {
            SetValue();
        }

        /// <summary>
        /// Each FormulaEditValue pairs a display caption (Name) with a lettered value string such
        /// as "A.楼层高度". GzscruphkAn is not built here, so it stays null.
        /// </summary>
        public void SetValue()
        {
            //构造柱纵筋露出长度
            GzvbaroutLe = new XcPopupBoxInfo()
            {
                PopUpEditValues = new System.Collections.ObjectModel.ObservableCollection<FormulaEditValue>() 
                {
                    new FormulaEditValue(){Name="基础厚",Value="A.基础厚"},
                    new FormulaEditValue(){Name="基础埋深",Value="B.基础埋深"},
                 },


                PopUpTimeInfo = new FormulaEditorTimeInfo()
                {
                    Time = "",
                    Name = "构造柱纵筋露出长度"
                },

            };

            //基础锚固区内的构造柱箍筋数量
            InbalagzscrupNum = 2;
            //构造柱箍筋加密长度
            GzscrupcloLe = new XcPopupBoxInfo()
            {
                PopUpEditValues = new System.Collections.ObjectModel.ObservableCollection<FormulaEditValue>() 
                {
                    new FormulaEditValue(){Name="楼层高度",Value="A.楼层高度"},

                },
                PopUpTimeInfo = new FormulaEditorTimeInfo()
                {
                    Time = "",
                    Name = "构造柱箍筋加密长度"
                },

            };

            //构造柱纵筋搭接接头错开百分率
            GzvbarlapPer = new XcComBoxInfo()
            {
                ComBoxDataSource = new System.Collections.ObjectModel.ObservableCollection<string>()
                {
                    "40%",
                    "50%",

                },
            };

            //是否属于砖混结构
            IfbrickStructure = new XcComBoxInfo()
            {
                ComBoxDataSource = new System.Collections.ObjectModel.ObservableCollection<string>()
                {
                    "是",
                    "否",

                },
            };


            //构造柱遇圈梁时箍筋是否加密
            GzmetqlscrupcloOr = new XcComBoxInfo()
            {
                ComBoxDataSource = new System.Collections.ObjectModel.ObservableCollection<string>()
                {
                    "是",
                    "否",

                },
            };

            //构造柱遇非圈梁时是否贯通
            GzmetfqlthrOr = new XcComBoxInfo()
            {
                ComBoxDataSource = new System.Collections.ObjectModel.ObservableCollection<string>()
                {
                    "是",
                    "否",

                },
            };

            //圆形箍筋是否连续贯通
            CirscrupcroOr = new XcComBoxInfo()
            {
                ComBoxDataSource = new System.Collections.ObjectModel.ObservableCollection<string>()
                {
                    "是",
                    "否",

                },
            };

            // This is the only option list that also sets SelectYear, and it sets it to an empty
            // string.
            GzscrupnumS = new XcComBoxInfo()
            {
                ComBoxDataSource = new System.Collections.ObjectModel.ObservableCollection<string>()
                {
                    "按构造做法计算","按输入的公式计算"

                },
                SelectYear="",
            };
        }


        #region 
        /// <summary>
        /// Its popup offers two values, foundation thickness and foundation embedment depth.
        /// </summary>
        [DisplayName("构造柱纵筋露出长度")]
        public XcPopupBoxInfo GzvbaroutLe
        {
            get;
            set;
        }

        /// <summary>
        /// Starts at 2 from SetValue, not at the int default of 0.
        /// </summary>
        [DisplayName("基础锚固区内的构造柱箍筋数量")]
        public int InbalagzscrupNum { get; set; }

        /// <summary>
        /// Its popup offers a single value, the storey height.
        /// </summary>
        [DisplayName("构造柱箍筋加密长度")]
        public XcPopupBoxInfo GzscrupcloLe
        {
            get;
            set;
        }

        /// <summary>
        /// SetValue does not create this option object, so it is null after construction until a
        /// caller assigns it.
        /// </summary>
        [DisplayName("构造柱箍筋弯钩角度")]
        public XcComBoxInfo GzscruphkAn
        {
            get;
            set;
        }

        /// <summary>
        /// SetValue does not assign this, so it is 0 after construction.
        /// </summary>
        [DisplayName("构造柱第一个箍筋距楼板面的距离")]
        public int GzfrscrupdisfU { get; set; }

        [DisplayName("构造柱纵筋搭接接头错开百分率")]
        public  XcComBoxInfo GzvbarlapPer
        {
            get;
            set;
        }

        [DisplayName("是否属于砖混结构")]
        public XcComBoxInfo IfbrickStructure
        {
            get;
            set;
        }

        [DisplayName("构造柱遇圈梁时箍筋是否加密")]
        public XcComBoxInfo GzmetqlscrupcloOr
        {
            get;
            set;
        }

        [DisplayName("构造柱遇非圈梁是否贯通")]
        public XcComBoxInfo GzmetfqlthrOr
        {
            get;
            set;
        }

        [DisplayName("圆形箍筋是否连续通过")]
        public XcComBoxInfo CirscrupcroOr
        {
            get;
            set;
        }

        [DisplayName("构造柱箍筋根数计算公式")]
        public XcComBoxInfo GzscrupnumS
        {
            get;
            set;
        }

        /// <summary>
        /// Free text with no default, so it is null after construction.
        /// </summary>
        [DisplayName("使用预埋件时构造柱端部纵筋弯折长度")]
        public string UsmjgzegvbarbnLe
        {
            get;
            set;
        }

        /// <summary>
        /// Free text with no default, so it is null after construction.
        /// </summary>
        [DisplayName("植筋锚固深度")]
        public string PlantbarlaDeep
        {
            get;
            set;
        }

        #endregion
    }
}
