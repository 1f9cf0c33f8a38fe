/*
 * Wraps a delegate as a Revit external event handler: Revit calls Execute with the UIApplication,
 * which runs ExecuteAction when it is set, and GetName reports the name given to the constructor.
 */
using System;
using Autodesk.Revit.UI;
using RENLATIA.Common.Extensions;

namespace RENLATIA.Rebar.UI.View
{
    public class ExecuteEventHandler : IExternalEventHandler
    {

        #region 属性

        public string Name { get; private set; }


        /// <summary>
        /// Callers assign this before raising the event; Execute reads it only when Revit invokes
        /// the handler, so the action in place at that moment is the one that runs.
        /// </summary>
        public Action<UIApplication> ExecuteAction { get; set; }

        #endregion


        #region 构造函数

        public ExecuteEventHandler(string name)
        {
            Name = name;
        }


        #endregion

        #region IExternalEventHandler 接口实现

        /// <summary>
        ///     实现接口方法
        /// </summary>
        /// <param name="app"></param>
        public void Execute(UIApplication app)
        {
            // The action runs only when IsNotEmpty holds for it, so an unassigned handler does
            // nothing.
            if (ExecuteAction.IsNotEmpty())
            {
                ExecuteAction(app);
            }
        }

        /// <summary>
        ///    实现接口方法
        /// </summary>
        /// <returns></returns>
        public string GetName()
        {
            return Name;
        }

        #endregion
    }
}
