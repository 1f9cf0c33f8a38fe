using System.Windows;
using System.Windows.Controls;

namespace RENLATIA.Rebar.UI.ElemData
{
    /// <summary>
    /// Plain data holder with three string fields, filled and read by the caller.
    /// </summary>
    public class BeamOpeningConfig
    {
        public string strZj;     //直径
        public string strGj;     //高度
        public string Zmc;       //掌上箍名

        /// <summary>
        /// 补拉间距
        /// </summary>
        public double BuLaDistance { get; set; }

        /// <summary>
        /// 纵筋长度
        /// </summary>
        public double ZX_Length { get; set; }

        /// <summary>
        /// 箍筋长度
        /// </summary>
        public double GjLength { get; set; }

        public BeamOpeningConfig()
        {

        }
    }

  

}
