using System.Text;
using RENLATIA.SydeTro.Section;
using System.Windows.Forms;

namespace RENLATIA.YJK
{
    /// <summary>
    /// 圆形
    /// </summary>
    internal class 圆形SectionWrapper : SectionWrapper
    {
        /// <summary>
        /// 直径
        /// /44
        /// 22/4
        /// </summary>
        public int 直径 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["直径"].Origin, 0); } set { buffer.CopyFrom(ConvertHelper.ConvertToByteArray(value), 0, nStartPos + widgetToDataDic["直径"].Origin, 4); } }

        #region 获得相应类型的截面
        /// <summary>
        /// A new SectionCircle is built on every access. Callers that read this more than once get
        /// separate objects.
        /// </summary>
        protected override SectionBase SectionBase { get { return new SectionCircle { Diamter = 直径 }; } }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="data">存储构件数据的内存块</param>
        /// <param name="nStartPos">构件在数据集中的起始位置</param>
        /// <param name="version">软件版本对象</param>
        public 圆形SectionWrapper(byte[] data, int nStartPos, YJKVersion version)
            : base(data, nStartPos, version)
        {
        }

        /// <summary>
        /// 将数据转成字符串
        /// </summary>
        /// <returns>构件对象字符串</returns>
        public override string ToString()
        {
            // The diameter is read again from the buffer each time, so a value written through the
            // setter shows up here.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine(TypeString);
            stringBuilder.AppendLine(base.ToString());
            stringBuilder.AppendLine("------宽度信息------");
            stringBuilder.AppendLine("直径:" + 直径.ToString());
            return stringBuilder.ToString();
        }
    }
}
