/*
 * Implements WPF ICommand around two settable delegates. Execute calls ExecuteAction if one is
 * set, and CanExecute returns CanExecuteFunc's answer, or true when none is set.
 */
using System;
using System.Windows.Input;

namespace RENLATIA.Rebar.UI
{
    /// <summary>
    /// 简易 Command , 也可以使用 XC_RelayCommand
    /// </summary>
    public class DelegateCommand : ICommand
    {
        #region ICommand ImplementationG

        public bool CanExecute(object parameter)
        {
            if (CanExecuteFunc == null)
                return true;
            return CanExecuteFunc.Invoke(parameter);
        }

        public event EventHandler CanExecuteChanged
        {
            // Handlers are passed straight to CommandManager.RequerySuggested, so WPF re-asks
            // CanExecute on its own input and focus changes rather than on a call from this class.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public void Execute(object parameter)
        {
            if (ExecuteAction != null)
                ExecuteAction(parameter);
        }

        #endregion

        public DelegateCommand()
        {
        }

        public DelegateCommand(Action<object> executeAction)
        {
            ExecuteAction = executeAction;
        }

        public Action<object> ExecuteAction { get; set; }
        public Func<object, bool> CanExecuteFunc { get; set; }
    }
}
