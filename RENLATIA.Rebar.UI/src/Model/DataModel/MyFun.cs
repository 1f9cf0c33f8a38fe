/*
 * Declares two empty types: one static class and one plain class.
 */
using System.Runtime.CompilerServices;
using System.Windows;

namespace RENLATIA.Rebar.UI.Model.DataModel
{
    public static class NotifyPropertyBaseEx
    {
    }

    public class CommonFun
    {
    }
}
