using System;
using System.Xml.Serialization;

namespace RENLATIA.Rebar.UI
{
    /// <summary>
    /// Keeps the shape number, image path, formula, description and parameter table of one bar
    /// together. ShapePath holds an absolute path.
    /// </summary>
    [Serializable]
    public class RebarCalculate
    {
        /// <summary>
        /// 钢筋形状编号
        /// </summary>
        public string ShapeNum { get; set; }

        /// <summary>
        /// 钢筋形状图片（绝对路径）
        /// </summary>
        public string ShapePath { get; set; }

        /// <summary>
        /// 钢筋计算公式
        /// </summary>
        public string CalFormula { get; set; }

        /// <summary>
        /// 钢筋公式描述
        /// </summary>
        public string FormulaDes { get; set; }

        /// <summary>
        /// 参数列表
        /// </summary>
        public SerializableDictionary<string, string> DicParams { get; set; }

        /// <summary>
        /// 是否自定义钢筋
        /// </summary>
        public bool IsCustomsRebar { get; set; }
    }
}
