using System;
using System.Windows;

namespace RENLATIA.SydeTro.XcAttributes
{
    /// <summary>
    /// ViewModel绑定数值属性类型(过滤数值值范围，单位转换等)
    /// </summary>
    public class NumericEditorDescriptor : EditorDescriptor
    {
        /// <summary>
        /// 通过编辑器编辑属性时，控制哪些是不需要接收的属性
        /// </summary>
        [Obsolete("Use RejectNonNumericInput instead.")]
        public Type RejectNonNumericValuesForType { get; set; }

        /// <summary>
        /// 拒绝非数字输入-使用NewTypes
        /// </summary>
        public bool RejectNonNumericInput { get; set; }

        /// <summary>
        /// 必须确定最大值和最小值
        /// </summary>
        public bool EnforceMinMax { get; set; }

        /// <summary>
        /// 重现延迟,最终用户输入数值时输入框出现的反应时间
        /// </summary>
        public int RepeatDelay { get; set; }

        /// <summary>
        /// 调值器重复间隔(步长)
        /// </summary>
        public int RepeatInterval { get; set; }

        /// <summary>
        /// 属性值最小数值
        /// </summary>
        public double MinValue { get; set; }

        /// <summary>
        /// 属性值最大数值
        /// </summary>
        public double MaxValue { get; set; }

        /// <summary>
        /// 属性值精度设置
        /// </summary>
        public double Precision { get; set; }

        /// <summary>
        /// 属性值递增（处理步长，控制程序执行时间）
        /// </summary>
        public double Increment { get; set; }

        /// <summary>
        /// ViewModel绑定数值属性类型(过滤数值值范围，单位转换等)
        /// </summary>
        public NumericEditorDescriptor()
        {

        }
    }
}
