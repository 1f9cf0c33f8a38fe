/*
 * Lets the user pick beams from a tree of XcElemNode items and reports the choice through public
 * properties that the caller reads after the window closes. The list passed to the constructor
 * becomes the tree's ItemsSource, so the nodes that BtnOK scans are the same objects the tree
 * shows. Each button sets its outputs and then closes.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Arthas.Controls.Metro;
using RENLATIA.Common.Extensions;

namespace RENLATIA.Rebar.UI.View
{

    /// <summary>
    /// FrmAutoBreakBeam.xaml 的交互逻辑
    /// </summary>
    public partial class FrmAutoBreakBeam : MetroWindow
    {
        public List<XcElemNode> ElemNodes { get; set; }

        /// <summary>
        /// Set by OK and Cancel only; the part-selection button leaves it as it was.
        /// </summary>
        public List<XcElemNode> CheckedElemNodes { get; set; }
        
        /// <summary>
        /// Part means the user chose to select beams by box in the model; All means the OK path was
        /// taken. Cancel leaves this unchanged.
        /// </summary>
        public XcSelectStyle SelectStyle { get; set; }

        /// <summary>
        ///    构造
        /// </summary>
        public FrmAutoBreakBeam()
        {
            InitializeComponent();
        }
        /// <summary>
        ///    构造
        /// </summary>
        public FrmAutoBreakBeam(List<XcElemNode> elemNodes)
        {
            InitializeComponent();

            ElemNodes = elemNodes;

            // The tree is bound to the same list instance, not a copy.
            treeElement.ItemsSource = ElemNodes;
        }

        /// <summary>
        ///    框选部分构件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnChoose_Click(object sender, RoutedEventArgs e)
        {
            // Only SelectStyle is written on this path, so the caller branches on it to start its
            // own selection.
            SelectStyle = XcSelectStyle.Part;

            Close();
        }

        /// <summary>
        ///    确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOK_Click(object sender, RoutedEventArgs e)
        {
            SelectStyle = XcSelectStyle.All;

            // The ids of checked nodes are gathered here and used only to test whether any node is
            // checked.
            var elementIds = new List<int>();

            foreach (var elemNode in ElemNodes)
            {
                // IsChecked is nullable; a null state counts as unchecked.
                if (elemNode.IsChecked ?? false)
                {
                    elementIds.Add(elemNode.Id);
                }
            }

            CheckedElemNodes = elementIds.IsEmpty() ?  new List<XcElemNode>() : ElemNodes;

            Close();
        }

        /// <summary>
        ///    取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            // An empty list, not null, so callers can iterate it without a null check.
            CheckedElemNodes = new List<XcElemNode>();

            Close();
        }
            
        /// <summary>
        ///    关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MetroWindow_Closed(object sender, System.EventArgs e)
        {
        }
    }
}
