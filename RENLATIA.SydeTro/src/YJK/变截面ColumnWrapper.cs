/*
 * 变截面ColumnWrapper decodes one 变截面 column record from the shared buffer and reports a fixed Size
 * of 3060 bytes. 变截面ColumnSignFactory and 变截面ColumnDeleteSignFactory both construct it, passing
 * their buffer and record start. Each scalar property is decoded on every access from nStartPos
 * plus the offset that widgetToDataDic gives for the field name, so these properties follow the
 * buffer's current bytes. NodeSizes differs: it is a plain list held in the object, and nothing
 * here fills it from the buffer. Whoever creates the wrapper must assign it before ToString is
 * called.
 */
using System.Collections.Generic;
using System.Text;


namespace RENLATIA.YJK
{
    /// <summary>
    /// 变截面柱,0x20C1 || 0x20C4 || 0x20C5 || 0x20C8
    /// </summary>
    internal class 变截面ColumnWrapper : ElementWrapper
    {
        /// <summary>
        /// 变截面柱总长
        /// </summary>
        override public int Size
        { get { return 3060; } }

        /// <summary>
        /// +3058
        /// </summary>
        public int Num2 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["Num2"].Origin, 0); } }

        /// <summary>
        /// +3066
        /// </summary>
        public int Unknow1 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["Unknow1"].Origin, 0); } }

        /// <summary>
        /// +3070
        /// </summary>
        public int Unknow2 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["Unknow2"].Origin, 0); } }

        /// <summary>
        /// +3074
        /// </summary>
        public double Unknow3 { get { return ConvertHelper.ConvertToDouble(buffer, nStartPos + widgetToDataDic["Unknow3"].Origin, 0); } }

        /// <summary>
        /// +3082
        /// </summary>
        public double Unknow4 { get { return ConvertHelper.ConvertToDouble(buffer, nStartPos + widgetToDataDic["Unknow4"].Origin, 0); } }

        /// <summary>
        /// +3090
        /// </summary>
        public int NodeCount { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["NodeCount"].Origin, 0); } }

        /// <summary>
        /// This field backs NodeSizes and stays null until something assigns it through the setter,
        /// because the constructor never touches it. ToString reads entries 0 and 1 and indices 0
        /// to 2 of each, so a usable list holds at least two arrays of at least three values.
        /// </summary>
        private List<double[]> nodeSizes;
        /// <summary>
        /// +0,+4
        /// </summary>
        public List<double[]> NodeSizes { get { return nodeSizes; } set { nodeSizes = value; } }

        /// <summary>
        /// +3578
        /// </summary>
        public double Node_X { get { return ConvertHelper.ConvertToDouble(buffer, nStartPos + widgetToDataDic["Node_X"].Origin, 0); } }

        /// <summary>
        /// +3586
        /// </summary>
        public double Node_Y { get { return ConvertHelper.ConvertToDouble(buffer, nStartPos + widgetToDataDic["Node_Y"].Origin, 0); } }

        /// <summary>
        /// +3594
        /// </summary>
        public double Unknow5 { get { return ConvertHelper.ConvertToDouble(buffer, nStartPos + widgetToDataDic["Unknow5"].Origin, 0); } }

        /// <summary>
        /// 节点本身偏心（可用于记录坐标，如果为0则为梁端、墙端节点）
        /// +3602
        /// </summary>
        public double Origin_X { get { return ConvertHelper.ConvertToDouble(buffer, nStartPos + widgetToDataDic["Origin_X"].Origin, 0); } }

        /// <summary>
        /// 节点本身偏心
        /// +3610
        /// </summary>
        public double Origin_Y { get { return ConvertHelper.ConvertToDouble(buffer, nStartPos + widgetToDataDic["Origin_Y"].Origin, 0); } }

        /// <summary>
        /// +3618
        /// </summary>
        public double Unknow6 { get { return ConvertHelper.ConvertToDouble(buffer, nStartPos + widgetToDataDic["Unknow6"].Origin, 0); } }

        /// <summary>
        /// +3626
        /// </summary>
        public int Unknow7 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["Unknow7"].Origin, 0); } }

        /// <summary>
        /// +3630
        /// </summary>
        public int Unknow8 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["Unknow8"].Origin, 0); } }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="data">存储构件数据的内存块</param>
        /// <param name="nStartPos">构件在数据集中的起始位置</param>
        /// <param name="version">软件版本对象</param>
        public 变截面ColumnWrapper(byte[] data, int nStartPos, YJKVersion version)
            : base(data, nStartPos, version)
        {
        }

        /// <summary>
        /// 将数据转成字符串
        /// </summary>
        /// <returns>构件对象字符串</returns>
        public override string ToString()
        {
            // The dump lists TypeString and the inherited text, then the decoded fields. Each
            // getter reads the buffer again here, so the text reflects the bytes at call time.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine(TypeString);
            stringBuilder.AppendLine(base.ToString());
            stringBuilder.AppendLine("数量2:" + Num2.ToString());
            stringBuilder.AppendLine("未知1:" + Unknow1.ToString());
            stringBuilder.AppendLine("未知2:" + Unknow2.ToString());
            stringBuilder.AppendLine("未知3" + Unknow3.ToString());
            stringBuilder.AppendLine("未知4:" + Unknow4.ToString());
            // NodeCount is printed as decoded from the buffer. The two size lines below always
            // print exactly two entries of nodeSizes, whatever this count says.
            stringBuilder.AppendLine("节点数量:" + NodeCount.ToString());
            // This line needs nodeSizes to be assigned, with at least two entries of at least
            // three values each. A null list, a single entry or a shorter array makes it throw
            // before any text is returned.
            stringBuilder.AppendLine("截面1，n-1，n-2截面尺寸:" + nodeSizes[0][0].ToString() + "," + nodeSizes[0][1].ToString() + "," + nodeSizes[0][2].ToString());
            stringBuilder.AppendLine("截面2，n-1，n-2截面尺寸:" + nodeSizes[1][0].ToString() + "," + nodeSizes[1][1].ToString() + "," + nodeSizes[1][2].ToString());
            // The node coordinates and the two 节点本身偏心 values are doubles, so their text may carry
            // fractions, unlike the integer fields above.
            stringBuilder.AppendLine("节点X坐标:" + Node_X.ToString());
            stringBuilder.AppendLine("节点Y坐标:" + Node_Y.ToString());
            stringBuilder.AppendLine("未知5:" + Unknow5.ToString());
            stringBuilder.AppendLine("节点本身偏心X:" + Origin_X.ToString());
            stringBuilder.AppendLine("节点本身偏心Y:" + Origin_Y.ToString());
            stringBuilder.AppendLine("未知6:" + Unknow6.ToString());
            stringBuilder.AppendLine("未知7:" + Unknow7.ToString());
            stringBuilder.AppendLine("未知8:" + Unknow8.ToString());
            // The returned string ends with the line break after 未知8.
            return stringBuilder.ToString();
        }
    }
}
