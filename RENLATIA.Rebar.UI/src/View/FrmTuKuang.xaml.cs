/*
 * Lets the user pick a title block family symbol and a linear dimension style. One constructor
 * fills the title block list from the symbols it is given, keeping one symbol per name. The other
 * constructor, followed by Init, starts with an empty title block list and fills the style list
 * from the document's dimension types whose family name matches "线性尺寸标注样式". OK publishes the
 * chosen symbol's id and dimension type through public fields, and it closes the dialog only when
 * both are present.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RENLATIA.Common.Model;
using RENLATIA.Common.UIHelper;

namespace RENLATIA.Rebar.UI.View
{
    /// <summary>
    /// FrmTuKuang.xaml 的交互逻辑
    /// </summary>
    public partial class FrmTuKuang
    {
        /// <summary>
        /// 文档内容
        /// </summary>
        Document doc;

        /// <summary>
        /// 选中的图框
        /// </summary>
        public ElementId SelectedTkId;

        /// <summary>
        /// 选中的标注样式
        /// </summary>
        public DimensionType SelectedDmType;

        /// <summary>
        /// 根据图框获取弹出的界面
        /// </summary>
        /// <param name="familylist"></param>
        public FrmTuKuang(List<FamilySymbol> familylist)
        {
            //过滤重复图框
            familylist = familylist.GroupBy(g => g.Name).Select(n => n.First()).ToList();
            // GroupBy keeps the order in which names are first seen, so each name keeps its first
            // symbol and index 0 is the first symbol of the input list.
            var ObList = familylist.Select(elem => new { elem, type = elem as FamilySymbol })
                .Select(a => a.type)
                .ToList();
            // The combo boxes are created by InitializeComponent, so it has to run before they are
            // filled.
            this.InitializeComponent();
            cbxTk.ItemsSource = ObList;
            cbxTk.DisplayMemberPath = "Name";
            cbxTk.SelectedIndex = 0;
        }

        /// <summary>
        /// 弹出框绘制界面
        /// </summary>
        public FrmTuKuang()
        {
            this.InitializeComponent();

        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="pDoc"></param>
        public void Init(Document pDoc)
        {
            //初始化绘制框容器
            cbxTk.ItemsSource = new ObservableCollection<FamilySymbol>();
            cbxTk.DisplayMemberPath = "Name";
            //初始化尺寸标注容器
            cbxBz.ItemsSource = new FilteredElementCollector(pDoc).OfClass(typeof(DimensionType)).Cast<DimensionType>()
                .Where(o => o.FamilyName == "线性尺寸标注样式").ToList();
            cbxBz.DisplayMemberPath = "Name";
            cbxBz.SelectedIndex = 0;
            doc = pDoc;
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
        /// <summary>
        /// 确定按钮  关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OK_Click(object sender, RoutedEventArgs e)
        {
            // Without a SelectedValuePath, SelectedValue is the selected item itself. When nothing
            // is selected, the method returns and the window stays open without a message.
            var selectedTk = cbxTk.SelectedValue as FamilySymbol;
            if (selectedTk == null)
                return;
            // The id is stored before the style is checked, so the field can be set even though
            // the dialog stays open.
            SelectedTkId = selectedTk.Id;
            SelectedDmType = (cbxBz.SelectedItem as DimensionType);
            if (SelectedDmType == null)
                return;
            DialogResult = true;
        }
    }
}
