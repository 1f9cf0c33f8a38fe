/*
 * Holds the raft foundation (筏形基础) settings: option lists that SetValue builds from the
 * constructor, plus free-text bend lengths for sump pits and edge bars. The yes/no lists do not
 * share one order: three list "否" first and one lists "是" first, so code that reads a choice by
 * its position must use that list's own order. Calling SetValue again replaces every option
 * object, dropping earlier selections.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// 筏形基础
    /// </summary>
    public class XcCalBaseRaft
    {
        public XcCalBaseRaft()
        {
            SetValue();
        }

        public void SetValue()
        {


            // Shares its first entry with Kjdbfjfgtjsrkndbzcdhzz below, but its second entry is
            // the beam centre line, not the support centre line.
            Kfbzjbzcdwz = new XcComBoxInfo()
            {
                ComBoxDataSource = new ObservableCollection<string>() { "支座两边", "梁中心线" },

            };

            Kjdbfjfgtjsrkndbzcdhzz = new XcComBoxInfo()
            {
                ComBoxDataSource = new ObservableCollection<string>() { "支座两边", "支座中线" },

            };

            Dbbzzzfgtjbzcdwz = new XcComBoxInfo()
            {
                ComBoxDataSource = new ObservableCollection<string>() { "支座内边缘", "支座中线" },

            };
            // "否" comes first here, unlike in Fjyjclpxcdbwbzfjdjbdslgj.
            Fjsbgjyjczcldk = new XcComBoxInfo()
            {
                ComBoxDataSource = new ObservableCollection<string>() { "否", "是" },

            };
            
            // This is the only yes/no list in SetValue that puts "是" first.
            Fjyjclpxcdbwbzfjdjbdslgj = new XcComBoxInfo()
            {
                ComBoxDataSource = new ObservableCollection<string>() { "是", "否" },

            };
            Fjyjclpxcdbwsfbzfjfj = new XcComBoxInfo()
            {
                ComBoxDataSource = new ObservableCollection<string>() { "否", "是" },

            };


            // The trailing comma adds no entry, so the list still has two items.
            Fjbdgjapjcdjs = new XcComBoxInfo()
            {
                ComBoxDataSource = new ObservableCollection<string>() { "否", "是", },

            };

            Fjsljgsjsfs = new XcComBoxInfo()
            {
                ComBoxDataSource = new ObservableCollection<string>() { "沿布置方向计算", "沿基础梁长度方向计算", },

            };

            Fjfjgsjsfs = new XcComBoxInfo()
            {
                ComBoxDataSource = new ObservableCollection<string>() { "沿布置方向计算", "沿支座方向计算", },

            };

            // Has three counting methods, including a formula; Kzbdsljgsjsfs below has no
            // along-support option.
            Zxbdsljgsjsfs = new XcComBoxInfo()
            {
                ComBoxDataSource = new ObservableCollection<string>() { "沿布置方向计算", "沿支座方向计算", "按公式计算", },

            };

            Kzbdsljgsjsfs = new XcComBoxInfo()
            {
                ComBoxDataSource = new ObservableCollection<string>() { "沿布置方向计算", "按公式计算", },

            };
        }

        #region 

        /// <summary>
        /// SetValue does not create this option object, so it stays null until a caller assigns it.
        /// </summary>
        [DisplayName("筏形基础边缘第一根钢筋距基础边、梁边的距离")]
        public XcComBoxInfo Fxjcbydyggjjjcblbdjl
        {
            get;
            set;
        }

        [DisplayName("筏基上部钢筋遇基础主、次梁断开")]
        public XcComBoxInfo Fjsbgjyjczcldk
        {
            get;
            set;
        }

        [DisplayName("筏基与基础梁平行重叠部位布置筏基底筋、板带受力钢筋")]
        public XcComBoxInfo Fjyjclpxcdbwbzfjdjbdslgj
        {
            get;
            set;
        }
        [DisplayName("筏基与基础梁平行重叠部位是否布置筏基负筋")]
        public XcComBoxInfo Fjyjclpxcdbwsfbzfjfj
        {
            get;
            set;
        }

        [DisplayName("跨筏板主筋标注长度位置")]
        public XcComBoxInfo Kfbzjbzcdwz
        {
            get;
            set;
        }

        [DisplayName("筏基底部附加非贯通筋伸入跨内的标注长度含支座")]
        public XcComBoxInfo Kjdbfjfgtjsrkndbzcdhzz
        {
            get;
            set;
        }

        [DisplayName("单边标注支座非贯通筋标注长度位置")]
        public XcComBoxInfo Dbbzzzfgtjbzcdwz
        {
            get;
            set;
        }

        [DisplayName("筏基、板带钢筋按平均长度计算")]
        public XcComBoxInfo Fjbdgjapjcdjs
        {
            get;
            set;
        }

        [DisplayName("筏基受力筋根数计算方式")]
        public XcComBoxInfo Fjsljgsjsfs
        {
            get;
            set;
        }

        [DisplayName("筏基负筋根数计算方式")]
        public XcComBoxInfo Fjfjgsjsfs
        {
            get;
            set;
        }

        [DisplayName("柱下板带受力筋根数计算方式")]
        public XcComBoxInfo Zxbdsljgsjsfs
        {
            get;
            set;
        }

        [DisplayName("跨中板带受力筋根数计算方式")]
        public XcComBoxInfo Kzbdsljgsjsfs
        {
            get;
            set;
        }
        /// <summary>
        /// This and the three strings below are free text with no default, so they are null after
        /// construction.
        /// </summary>
        [DisplayName("筏板、承台边部集水坑底筋在边缘弯折长度")]
        public string Fbctbbjskdjzbywzcd { get; set; }

        [DisplayName("筏板、承台边部集水坑面筋在边缘弯折长度")]
        public string Fbctbbjskmjzbywzcd { get; set; }

        [DisplayName("集水坑90度放坡边内斜面钢筋端部弯折长度")]
        public string Jsk90dfpbnxmgjdbwzcd { get; set; }

        [DisplayName("U形构造封边钢筋")]
        public string Uxgzfbgj { get; set; }
        #endregion

    }
}
