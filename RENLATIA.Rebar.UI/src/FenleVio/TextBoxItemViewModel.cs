/*
 * Text item view model that adds INotifyDataErrorInfo validation reporting to the
 * RichItemViewModel<string> base; the shown accessors of Value and HasErrors, and GetErrors, each
 * throw ApplicationException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using RENLATIA.Common;

namespace RENLATIA.Rebar.UI.FenleVio
{
    /// <summary>
    /// 文本视图模型
    /// </summary>
    public class TextBoxItemViewModel : RichItemViewModel<string>, INotifyDataErrorInfo
    {
        /// <summary>
        /// 值属性
        /// </summary>
        public override string Value
        {
            // Reading Value raises ApplicationException, so a binding that reads it gets the
            // exception rather than a string.
            get { throw new ApplicationException(); }
            // Assigning Value raises ApplicationException before any value is stored.
            set { throw new ApplicationException(); }
        }

        /// <summary>
        /// 是否包含错误信息
        /// </summary>
        public bool HasErrors { get { throw new ApplicationException(); } }

        /// <summary>
        /// 获取属性的错误信息
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public IEnumerable GetErrors(string propertyName)
        {
            // For any propertyName, null or empty included, the call raises ApplicationException
            // instead of returning an error list.
            throw new ApplicationException();
        }
        // 当数据检验发生错误时对应的事件
        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
    }
}
