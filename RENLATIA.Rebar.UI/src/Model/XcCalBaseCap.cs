/*
 * Holds the pile cap (桩承台) settings: three free-text bend lengths and two option lists that the
 * constructor fills through SetValue. Calling SetValue again replaces both option objects with new
 * instances, so any selection they held is lost.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// 桩承台
    /// </summary>
    public class XcCalBaseCap
    {
        public XcCalBaseCap()
        {
            SetValue();
        }

        public void SetValue()
        {



            Zctzjgsjsfs = new XcComBoxInfo()
            {
                ComBoxDataSource = new ObservableCollection<string>() { "沿箍筋方向配置", "沿桩布置" },

            };

            Ctgjapjcdjs = new XcComBoxInfo()
            {
                ComBoxDataSource = new ObservableCollection<string>() { "是", "否" },

            };
        }

        #region 

        /// <summary>
        /// SetValue does not create this option object, so it is null after construction until a
        /// caller assigns it.
        /// </summary>
        [DisplayName("桩承台基础边缘第一根钢筋距基础边的距离")]
        public XcComBoxInfo Zctjcbydyggjjjcbdjl {
            get;
            set;
        }

        [DisplayName("承台下部钢筋弯折长度")]
        public string Ctxbgjwzcd { get; set; }

        [DisplayName("承台上部钢筋弯折长度")]
        public string Ctsbgjwzcd { get; set; }

        [DisplayName("承台加强钢筋弯折长度")]
        public string Ctjqgjwzcd { get; set; }

        [DisplayName("承台钢筋按平均长度计算")]
        public XcComBoxInfo Ctgjapjcdjs {
            get;
            set;
        }
        [DisplayName("桩承台纵筋根数计算方式")]
        public XcComBoxInfo Zctzjgsjsfs {
            get;
            set;
        }
        #endregion

    }
}
