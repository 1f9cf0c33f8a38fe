/*
 * Holds the state of a formula editor for data binding: a replaceable collection of
 * FormulaListModel entries plus three strings, Value, TextValue and ValueAdd. Each setter stores
 * its field and then raises PropertyChanged through OnPropertyChanged, so a bound view rereads
 * that property.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace RENLATIA.Rebar.UI.FenleVio
{
    /// <summary>
    /// 布局模型
    /// </summary>
    public class FormulaEditModel : INotifyPropertyChanged
    {
        #region 数据修改通知事件
        /// <summary>
        /// 数据修改通知事件定义
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
        /// <summary>
        /// 公式集合
        /// </summary>
        private ObservableCollection<FormulaListModel> formulatlist;

        /// <summary>
        /// 公式集合
        /// </summary>
        public ObservableCollection<FormulaListModel> Formulatlist
        {
            get { return formulatlist; }
            set
            {
                this.formulatlist = value;
                // Unlike the string setters below, this one has no equality check, so assigning
                // the same collection instance again still raises the event. Adds and removes
                // inside the collection are reported by the collection itself, not by this event.
                OnPropertyChanged(nameof(this.Formulatlist));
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
                // String == compares contents, so an equal string raises nothing. Null and an
                // empty string count as different, so going from one to the other raises the
                // event.
                if (_value == value)
                    return;

                _value = value;
                OnPropertyChanged(nameof(Value));
            }
        }
        /// <summary>
        /// 文本值
        /// </summary>
        private string _Textvalue;
        /// <summary>
        /// 文本值
        /// </summary>
        public string TextValue
        {
            get => _Textvalue;
            set
            {
                if (_Textvalue == value)
                    return;

                _Textvalue = value;
                OnPropertyChanged(nameof(TextValue));
            }
        }
        /// <summary>
        /// 编辑中的表达式
        /// </summary>
        private string _valueAdd;
        /// <summary>
        /// 编辑中的表达式
        /// </summary>
        public string ValueAdd
        {
            get => _valueAdd;
            set
            {
                if (_valueAdd == value)
                    return;

                // The field is set before the event, so handlers that read ValueAdd see the new
                // text.
                _valueAdd = value;
                OnPropertyChanged(nameof(ValueAdd));
            }
        }
        #endregion

        public FormulaEditModel()
        {
        }

        /// <summary>
        /// 布局模型
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public FormulaEditModel(string group, string key, string value, string des, ObservableCollection<FormulaListModel> list, string textValue)
        {

        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // With no subscribers the null-conditional call does nothing. A handler that throws
            // does so out of the setter, after the field has already changed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
