/*
 * Describes one entry of a formula list for binding: a keyword, a state, a type, a description and
 * a changed flag. Keywords, State, Types and IsChangedValue raise PropertyChanged only when the
 * assigned value differs. Description is a plain property that raises nothing, so a view bound to
 * it is not told of later changes.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace RENLATIA.Rebar.UI.FenleVio
{
    /// <summary>
    /// 计算式列表
    /// </summary>
    public class FormulaListModel : INotifyPropertyChanged
    {

        /// <summary>
        /// 关键字
        /// </summary>
        private string keywords;
        /// <summary>
        /// 是否修改
        /// </summary>
        private bool _isChangedValue;
        /// <summary>
        /// 是否修改
        /// </summary>
        public bool IsChangedValue
        {
            get => _isChangedValue;
            set
            {
                // Only a real flip of the flag raises the event; the flag starts false.
                if (_isChangedValue == value)
                    return;

                _isChangedValue = value;
                OnPropertyChanged(nameof(IsChangedValue));
            }
        }
        /// <summary>
        /// 关键字
        /// </summary>
        public string Keywords
        {
            get => keywords;
            set
            {
                if (keywords == value)
                    return;

                keywords = value;
                OnPropertyChanged(nameof(Keywords));
            }
        }

        /// <summary>
        /// 状态
        /// </summary>
        private string state;
        /// <summary>
        /// 状态
        /// </summary>
        public string State
        {
            get { return state; }
            set
            {
                if (state == value)
                    return;

                state = value;
                OnPropertyChanged(nameof(State));
            }
        }
        /// <summary>
        /// 类型
        /// </summary>
        private string type;
        /// <summary>
        /// 类型
        /// </summary>
        public string Types
        {
            // The value is stored in the field named type, but the property is named Types, and
            // that is the name the event reports and bindings must use.
            get { return type; }
            set
            {
                if (type == value)
                    return;

                type = value;
                OnPropertyChanged(nameof(Types));
            }
        }

        /// <summary>
        /// 说明
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 默认
        /// </summary>
        public FormulaListModel()
        {

        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="keywords">关键词</param>
        /// <param name="state">状态</param>
        /// <param name="type">类型</param>
        /// <param name="description">说明</param>
        public FormulaListModel(string keywords, string state, string type, string description)
        {
            // The constructor sets values through the properties, so the equality checks apply. No
            // handler can have subscribed yet, so none runs. Passing null leaves a field null
            // without raising anything.
            Keywords = keywords;
            State = state;
            Types = type;
            Description = description;
        }



        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Each setter passes its own name with nameof, so the CallerMemberName default is not
        /// relied on here. Without subscribers the call does nothing.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

    }



}
