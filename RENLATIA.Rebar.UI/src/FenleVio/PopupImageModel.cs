/*
 * Holds the values a popup window edits: the element's stirrup values, the constraint item with
 * its drawing and formula, a chosen common method, a set of text inputs, the upper and lower A and
 * B values, a length, the UpStandard and DownStandard selections with their option lists, a
 * calculation method with its options, and the final Value and TextValue. Each option list and its
 * selected string are separate properties, and neither is checked against the other. Properties
 * with a backing field raise PropertyChanged only when the new value differs: strings are compared
 * by content and lists by reference. The auto-properties raise nothing.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace RENLATIA.Rebar.UI.FenleVio
{
    /// <summary>
    /// 弹出式框
    /// </summary>
    public class PopupImageModel : INotifyPropertyChanged
    {
        /// <summary>
        /// 布局模型
        /// </summary>
        /// <param name="group">组别</param>
        /// <param name="name">名称</param>
        /// <param name="value">初始化值</param>
        /// <param name="description">详细描述</param>
        public PopupImageModel(string group, string name, object value, string description = "")
        {
     
        }

        /// <summary>
        /// An empty model, e.g. a window's copy of another.
        /// </summary>
        public PopupImageModel()
        {
        }

        /// <summary>
        /// Whether the window's edits may be committed.
        /// </summary>
        public bool AllowCommit { get; set; }

        /// <summary>
        /// The element's stirrup values that the window edits.
        /// </summary>
        public RENLATIA.Rebar.UI.Model.GlobalSetObject.BeamAStirrupSetting EleData { get; set; }

        /// <summary>
        /// The drawing and the formula of the bar setting.
        /// </summary>
        public RENLATIA.Rebar.UI.Model.DataModel.RebarConstraintsItemModel Model { get; set; }



        /// <summary>
        /// 上A
        /// </summary>
        /// <summary>
        /// 常用做法
        /// </summary>
        public RENLATIA.Rebar.UI.Model.XcComBoxInfo CommonMethod { get; set; } = new RENLATIA.Rebar.UI.Model.XcComBoxInfo();

        /// <summary>
        /// 输入值（总值及图中各尺寸 H、D、B、A）
        /// </summary>
        public string InputText { get; set; } = string.Empty;
        /// <summary>
        /// InputText and these size inputs are auto-properties that start empty, not null, and
        /// raise no PropertyChanged. Code that changes them after binding therefore does not
        /// refresh a bound view. H1, D1, B1 and A1 are stored apart from H, D, B and A.
        /// </summary>
        public string InputText_H { get; set; } = string.Empty;
        public string InputText_H1 { get; set; } = string.Empty;
        public string InputText_D { get; set; } = string.Empty;
        public string InputText_D1 { get; set; } = string.Empty;
        public string InputText_B { get; set; } = string.Empty;
        public string InputText_B1 { get; set; } = string.Empty;
        public string InputText_A { get; set; } = string.Empty;
        public string InputText_A1 { get; set; } = string.Empty;

        private string upA;
        /// <summary>
        /// 上A
        /// </summary>
        public string UpA
        {
            get { return upA; }
            set
            {
                // String == compares contents, so assigning an equal string raises nothing. Going
                // from null to an empty string counts as a change and raises the event.
                if (upA == value)
                    return;

                upA = value;
                OnPropertyChanged(nameof(UpA));
            }
        }
        /// <summary>
        /// 上B
        /// </summary>
        private string upB;
        /// <summary>
        /// 上B
        /// </summary>
        public string UpB
        {
            get { return upB; }
            set
            {
                if (upB == value)
                    return;

                upB = value;
                OnPropertyChanged(nameof(UpB));
            }
        }
        /// <summary>
        /// 下A
        /// </summary>
        private string downA;
        /// <summary>
        /// 下A
        /// </summary>
        public string DownA
        {
            get { return downA; }
            set
            {
                if (downA == value)
                    return;

                downA = value;
                OnPropertyChanged(nameof(DownA));
            }
        }

        /// <summary>
        /// 下B
        /// </summary>
        private string downB;
        /// <summary>
        /// 下B
        /// </summary>
        public string DownB
        {
            get { return downB; }
            set
            {
                if (downB == value)
                    return;

                downB = value;
                OnPropertyChanged(nameof(DownB));
            }
        }

        /// <summary>
        /// 上面铁长
        /// </summary>
        private string ironLenth;
        /// <summary>
        /// 上面铁长
        /// </summary>
        public string IronLenth
        {
            get { return ironLenth; }
            set
            {
                // The same rule applies here: only a different string raises the event. The
                // spelling IronLenth is the name the event reports.
                if (ironLenth == value)
                    return;

                ironLenth = value;
                OnPropertyChanged(nameof(IronLenth));
            }
        }

        /// <summary>
        /// 上素混
        /// </summary>
        private string upStandarValue;
        /// <summary>
        /// 上素混
        /// </summary>
        public string UpStandardValue
        {
            get { return upStandarValue; }
            set
            {
                // The field upStandarValue backs the property UpStandardValue. The event reports
                // the property name, which is what bindings match on.
                if (upStandarValue == value)
                    return;

                upStandarValue = value;
                OnPropertyChanged(nameof(UpStandardValue));
            }
        }

        /// <summary>
        /// 上素混 列表
        /// </summary>
        private IEnumerable<string> upStandard;
        /// <summary>
        /// 上素混 列表
        /// </summary>
        public IEnumerable<string> UpStandard
        {
            get { return upStandard; }
            set
            {
                // For the list, == on IEnumerable<string> compares references. A new sequence with
                // the same items still raises the event, while adding to or removing from the
                // sequence already held raises nothing here.
                if (upStandard == value)
                    return;

                upStandard = value;
                OnPropertyChanged(nameof(UpStandard));
            }
        }


        /// <summary>
        /// 下素混
        /// </summary>
        private string downStandarValue;
        /// <summary>
        /// 下素混
        /// </summary>
        public string DownStandarValue
        {
            get { return downStandarValue; }
            set
            {
                // DownStandarValue keeps the shorter spelling, unlike UpStandardValue, so a
                // binding must use each name exactly as written.
                if (downStandarValue == value)
                    return;

                downStandarValue = value;
                OnPropertyChanged(nameof(DownStandarValue));
            }
        }

        /// <summary>
        /// 下素混 列表
        /// </summary>
        private IEnumerable<string> downStandard;
        /// <summary>
        /// 下素混 列表
        /// </summary>
        public IEnumerable<string> DownStandard
        {
            get { return downStandard; }
            set
            {
                // This uses the same reference check as UpStandard. The selected DownStandarValue
                // is not cleared or checked when the list is replaced.
                if (downStandard == value)
                    return;

                downStandard = value;
                OnPropertyChanged(nameof(DownStandard));
            }
        }


        /// <summary>
        /// 计算方式
        /// </summary>
        private string numberCalculationValue;
        /// <summary>
        /// 计算方式
        /// </summary>
        public string NumberCalculationValue
        {
            get { return numberCalculationValue; }
            set
            {
                // The chosen calculation method is a free string, and nothing here checks that it
                // is one of the NumberCalculation items.
                if (numberCalculationValue == value)
                    return;

                numberCalculationValue = value;
                OnPropertyChanged(nameof(NumberCalculationValue));
            }
        }

        /// <summary>
        /// 计算方式 列表
        /// </summary>
        private IEnumerable<string> numberCalculation;
        /// <summary>
        /// 计算方式 列表
        /// </summary>
        public IEnumerable<string> NumberCalculation
        {
            get { return numberCalculation; }
            set
            {
                // The comparison is again by reference, so only a different sequence object raises
                // the event.
                if (numberCalculation == value)
                    return;

                numberCalculation = value;
                OnPropertyChanged(nameof(NumberCalculation));
            }
        }

        #region 最终数据

        /// <summary>
        /// 值
        /// </summary>
        private string _value;

        /// <summary>
        /// 值
        /// </summary>
        public string Value
        {
            get => _value;
            set
            {
                // Value starts null, so the first assignment of any string, even an empty one,
                // raises the event.
                if (_value == value)
                    return;

                _value = value;
                OnPropertyChanged(nameof(Value));
            }
        }
        /// <summary>
        /// 文本值
        /// </summary>
        private string _Textvalue = "";
        /// <summary>
        /// 文本值
        /// </summary>
        public string TextValue
        {
            get => _Textvalue;
            set
            {
                // TextValue starts as an empty string, so assigning an empty string first raises
                // nothing, while assigning null does raise the event.
                if (_Textvalue == value)
                    return;

                _Textvalue = value;
                OnPropertyChanged(nameof(TextValue));
            }
        }
        #endregion

        #region 数据修改通知事件

        /// <summary>
        /// 数据修改通知事件定义
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // With no subscribers the call does nothing. Handlers run synchronously inside the
            // setter after the field has changed, so an exception from a handler leaves the setter
            // with the new value already stored.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

    }
}
