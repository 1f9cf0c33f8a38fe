using System.Linq;
using System.Windows.Controls;
using RENLATIA.Rebar.UI.FenleVio;

namespace RENLATIA.Rebar.UI.Model.节点设置
{
    /// <summary>
    /// The columns of a node tab: the list of the node's code rows and the combo of its drawings.
    /// </summary>
    public class columFlag
    {
        public ItemsControl nodesetting = new ItemsControl();

        public ItemsControl nodeTabItem = new ItemsControl();

        /// <summary>
        /// One row a drawing (its number as Id, its name, its code description and the place of
        /// the codes' text), and the drawings themselves for the combo.
        /// </summary>
        public void nodeItemSetting(XcNodeItems items)
        {
            nodesetting.ItemsSource = items.Select(i => new RichItemViewModel(items.NodeEditName, i.NodeName, i.Particulars, i.Detial)
            {
                Id = i.StirrupNum,
                Particulars = i.Particulars,
                CodeTextPos = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0},{1}", i.CodeTextPos.X, i.CodeTextPos.Y),
            }).ToList();
            nodeTabItem.ItemsSource = items.ToList();
        }
    }
}
