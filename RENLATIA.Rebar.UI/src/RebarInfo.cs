using System;
using System.Collections.Generic;
using SqlSugar;
using System.Xml.Serialization;

namespace RENLATIA.Rebar.UI
{
    /// <summary>
    /// 配筋信息
    /// </summary>
    [Serializable]
    public class RebarInfo
    {
        /// <summary>
        /// 钢筋ID
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 构件Id
        /// </summary>
        public Guid ElemId { get; set; }

        /// <summary>
        /// 钢筋名称
        /// </summary>
        public string RebarName { get; set; }

        /// <summary>
        /// 直径
        /// </summary>
        public string Diameter { get; set; }

        /// <summary>
        /// 钢筋级别
        /// </summary>
        public string Grade { get; set; }

        /// <summary>
        /// 长度
        /// </summary>
        public double? Length { get; set; }

        /// <summary>
        /// 根数
        /// </summary>
        public int? Count { get; set; }

        /// <summary>
        /// 重量（kg）
        /// </summary>
        public double Weight { get; set; }

        /// <summary>
        /// 合计重量(t)
        /// </summary>
        public double SumWeight { get; set; }

        /// <summary>
        /// 纵筋、晴筋等
        /// </summary>
        public string RebarCategory { get; set; }

        /// <summary>
        /// 搭接方式
        /// 绑扎、焊接、机械连接等
        /// </summary>
        public string LapCategory { get; set; }

        /// <summary>
        /// 钢筋类型
        /// 主筋、拉筋等
        /// </summary>
        public string RebarType { get; set; }

        /// <summary>
        /// 钢筋的顺序
        /// </summary>
        public int OrderNum { get; set; }

        /// <summary>
        /// 钢筋计算公式序列化【保存跟钢筋的数据集】
        /// </summary>
        public RebarCalculate BarCalculate { get; set; }

        /// <summary>
        /// The picked shape's file, as the shape label shows it.
        /// </summary>
        public string ShapeFile { get; set; }

        /// <summary>
        /// The picked shape's number (its id in the shape set).
        /// </summary>
        public string LabShapeNum { get; set; }

        /// <summary>
        /// The shape's parameters with the values typed on its canvas, kept as JSON.
        /// </summary>
        [SugarColumn(IsJson = true)]
        public List<RebarParameter> ParameterList { get; set; } = new List<RebarParameter>();
    }
}
