/*
 * Holds the column pier (柱墩) settings: a free-text start distance for the first stirrup, and an
 * option list for the lap length of circular stirrups that SetValue builds when the object is
 * constructed.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// 柱墩
    /// </summary>
    public class XcCalBasePier
    {
        public XcCalBasePier()
        {
            SetValue();
        }

        public void SetValue()
        {
            // Offers two anchorage-based choices and two plain numbers, all as strings; each call
            // builds a new object.
            Zdyxgujdjcd = new XcComBoxInfo()
            {
                ComBoxDataSource = new ObservableCollection<string>() { "1.2lae", "lae" ,"110","150"},

            };
        }

        #region 

        [DisplayName("柱墩第一根箍筋起步")]
        public string Zddyggjqb
        {
            get;
            set;
        }

        [DisplayName("柱墩圆形箍筋的搭接长度")]
        public XcComBoxInfo Zdyxgujdjcd
        {
            get;
            set;
        }
        #endregion

    }
}
