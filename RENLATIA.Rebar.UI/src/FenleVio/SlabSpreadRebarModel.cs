using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace RENLATIA.Rebar.UI.FenleVio
{
    /// <summary>
    /// 弹出式框
    /// </summary>
    public class SlabSpreadRebarModel : INotifyPropertyChanged
    {
        /// <summary>
        /// 布局模型
        /// </summary>
        /// <param name="group">组别</param>
        /// <param name="name">名称</param>
        /// <param name="description">详细描述</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public SlabSpreadRebarModel(
            string text_value,
            bool allSpreadRebarSame,
            string spreadMessage,
            // ReSharper disable once UnusedParameter.Local
            string group, string name,
            string headerProperty, string headerValue, string selfDescription, ObservableCollection<ListBoxAttribute> itemsSource, string description = "")
        {

        }

        /// <summary>
        /// A model with no setting yet: single spread, no spread text.
        /// </summary>
        public SlabSpreadRebarModel()
        {
        }

        /// <summary>
        /// How the bars spread over an opening: each as set, or all the same way.
        /// </summary>
        public enum SingleSpreadSetting
        {
            SingleSpread,
            AllSpread,
        }

        /// <summary>
        /// The spread setting, a <see cref="SingleSpreadSetting"/> as a number.
        /// </summary>
        public int AllSpreadProperty { get; set; }

        /// <summary>
        /// The spread text used when the bars do not all spread the same way.
        /// </summary>
        public string SingleSpreadProperty { get; set; }

        /// <summary>
        /// Sets the text shown for the setting: "全部横跨" when all bars spread, else the spread
        /// text.
        /// </summary>
        public void AllSpreadPropertySetText()
        {
            TextValue = AllSpreadProperty == (int)SingleSpreadSetting.AllSpread ? "全部横跨" : SingleSpreadProperty;
        }

        /// <summary>
        /// 是否覆盖所有散筋
        /// </summary>
        private bool allSpreadRebarSame;

        /// <summary>
        /// 是否覆盖所有散筋
        /// </summary>
        public bool AllSpreadRebarSame
        {
            get
            {
                return this.allSpreadRebarSame;
            }
            set
            {
                // Only a real change of the flag raises PropertyChanged. Assigning the current
                // value is ignored.
                if (value != allSpreadRebarSame)
                {
                    this.allSpreadRebarSame = value;
                    OnPropertyChanged(nameof(this.AllSpreadRebarSame));
                }
            }
        }

        /// <summary>
        /// 散筋重量比较
        /// </summary>
        private string spreadMessage;

        /// <summary>
        /// 散筋重量比较
        /// </summary>
        public string SpreadMessage
        {
            get
            {
                return this.spreadMessage;
            }
            set
            {
                // != on strings compares contents, the same rule the == checks in the other
                // setters follow.
                if (this.spreadMessage != value)
                {
                    this.spreadMessage = value;
                    OnPropertyChanged(nameof(this.SpreadMessage));
                }
            }
        }

        #region 数据修改通知事件

        /// <summary>
        /// 数据修改通知事件定义
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 值集合
        /// </summary>
        public ObservableCollection<ListBoxAttribute> StringsSource
        {
            get => _itemsSource;
            set
            {
                // Reference check. Assigning a new collection notifies here, while Add or Remove
                // on the current one is reported only through its own CollectionChanged.
                if (_itemsSource == value)
                    return;

                _itemsSource = value;
                OnPropertyChanged(nameof(StringsSource));
            }
        }

        /// <summary> 
        /// 值集合
        /// </summary>
        private ObservableCollection<ListBoxAttribute> _itemsSource;

        /// <summary>
        /// 值A
        /// </summary>
        public string HeaderProperty
        {
            get => _headerProperty;
            set
            {
                // HeaderProperty, HeaderValue and SelfDescription each compare by string contents
                // and notify under their own property name.
                if (_headerProperty == value)
                    return;

                _headerProperty = value;
                OnPropertyChanged(nameof(HeaderProperty));
            }
        }

        /// <summary> 
        /// 值
        /// </summary>
        private string _headerProperty;


        /// <summary>
        /// 值B
        /// </summary>
        public string HeaderValue
        {
            get => _headerValue;
            set
            {
                if (_headerValue == value)
                    return;

                _headerValue = value;
                OnPropertyChanged(nameof(HeaderValue));
            }
        }

        /// <summary> 
        /// 值
        /// </summary>
        private string _headerValue;

        /// <summary>
        /// 值C
        /// </summary>
        public string SelfDescription
        {
            get => _selfDescription;
            set
            {
                if (_selfDescription == value)
                    return;

                _selfDescription = value;
                OnPropertyChanged(nameof(SelfDescription));
            }
        }


        /// <summary> 
        /// 值
        /// </summary>
        private string _selfDescription;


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
            // Value starts as null, so the first non-null assignment, even "", raises an event.
            get => _value;
            set
            {
                if (_value == value)
                    return;

                _value = value;
                OnPropertyChanged(nameof(Value));
            }
        }
        /// <summary>
        /// 文本值
        /// </summary>
        private string text_value = "";
        /// <summary>
        /// 文本值
        /// </summary>
        public string TextValue
        {
            // Starts as "". Assigning "" again is silent, but assigning null raises an event.
            get => text_value;
            set
            {
                if (text_value == value)
                    return;

                text_value = value;
                OnPropertyChanged(nameof(TextValue));
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // ?. reads the handler once, so with no subscribers nothing is called. Handlers run
            // synchronously on the setting thread.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
        #endregion

    }
}
