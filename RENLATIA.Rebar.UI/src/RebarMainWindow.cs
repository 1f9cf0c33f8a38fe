/*
 * Runs a single-instance WPF window for editing the bar rows of elements picked in a tree, with a
 * preview canvas for each row and each library shape. RebarData holds the in-memory lists the tree
 * and grid read, and RebarInfoService and ElemInfoService persist the changes. Each add, copy,
 * delete or move writes through a service and then calls RebarData.UpdateRebarInfoDatas so the
 * lists follow the store. Canvases carry a Guid in Tag, and every lookup matches Tag.ToString()
 * against an Id's string. Text boxes and labels on a canvas are paired through equal Tag keys.
 */
using Arthas.Controls.Metro;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using RENLATIA.Rebar.UI.XCDIS;

namespace RENLATIA.Rebar.UI
{
   public partial class RebarMainWindow : FrmRebarBaseWindow
    {
        /// <summary>
        /// The window's DataContext; its Id holds the element picked in the tree, and both text box
        /// handlers replace the field with the sender's DataContext.
        /// </summary>
        private RebarMainViewModel _viewModel;
        /// <summary>
        /// Reset to null by BtnSave_Click and MetroWindow_Closed, so the next GetWindow builds a
        /// new window and reloads RebarData in the constructor.
        /// </summary>
        private static RebarMainWindow _rebarMainWindow;
        /// <summary>
        /// The library's shapes, whose canvases CanvasTmp holds.
        /// </summary>
        private List<RENLATIA.Common.RebarShapeName> _shapes = new List<RENLATIA.Common.RebarShapeName>();
        /// <summary>
        /// 私有化构造函数(以单例模式)
        /// </summary>
        private RebarMainWindow()
        {
            // The tree and the grid read RebarData's lists, so the library is read into them before
            // they are bound.
            RebarData.Load();
            InitializeComponent();
            // AllRebardatas gets RebarData's list itself, while Rebarinfos gets a new
            // ObservableCollection holding the same items.
            _viewModel = new RebarMainViewModel { AllRebardatas = RebarData.RebarInfoDatas, Rebarinfos = new ObservableCollection<RebarinfoViewModel>(RebarData.RebarInfoDatas) };
            this.DataContext = _viewModel;
        }
        /// <summary>
        /// 获取(唯一)弹窗实例
        /// </summary>
        /// <returns></returns>
        public static RebarMainWindow GetWindow()
        {
            if (null == _rebarMainWindow)
            {
                _rebarMainWindow = new RebarMainWindow();
            }
            return _rebarMainWindow;
        }
        /// <summary>
        /// 获取可视化树下的对应子元素
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="parent"></param>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public T GetVisualChild<T>(DependencyObject parent, Func<T, bool> predicate) where T : System.Windows.Media.Visual
        {
            // Depth-first, pre-order search: each child is tested before its own subtree, and the
            // first T that passes the predicate wins. When nothing matches, the value returned up
            // from the last (leaf) subtree is null, so the method returns null.
            T child = default(T);
            int numVisuals = VisualTreeHelper.GetChildrenCount(parent);

            for (int i = 0; i < numVisuals; i++)
            {
                System.Windows.Media.Visual v = (System.Windows.Media.Visual)VisualTreeHelper.GetChild(parent, i);
                child = v as T;
                if (child != null && predicate(child))
                {
                    break;
                }
                child = GetVisualChild<T>(v, predicate);//如果没有找到,继续从孩子节点往下找.
                if (child != null && predicate(child))
                {
                    break;
                }
            }
            return child;
        }

        /// <summary>
        /// 钢筋信息表加载后，为每条钢筋信息和每个钢筋形状创建画布
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgridRebarInfo_Loaded(object sender, RoutedEventArgs e)
        {
            // Each bar row gets its canvas in CanvasPanel and each shape of the library its canvas
            // in CanvasTmp, tagged with their ids and hidden until the tree or a shape pick shows
            // them; each canvas draws itself once loaded.
            _shapes = RENLATIA.Common.DBSugar._db.Queryable<RENLATIA.Common.RebarShapeName>().ToList();
            // Row canvases go to CanvasPanel and shape canvases to CanvasTmp; a row and a shape
            // are later told apart only by which panel holds the canvas.
            foreach (var item in RebarData.RebarInfoDatas)
                CanvasPanel.Children.Add(this.NewCanvas(item.Id));
            foreach (var shape in _shapes)
                CanvasTmp.Children.Add(this.NewCanvas(shape.Id));
        }

        /// <summary>
        /// The Loaded handler is attached here, so each canvas draws its picture and text boxes
        /// itself through Canvas_Loaded rather than being filled by the caller.
        /// </summary>
        private Canvas NewCanvas(Guid id)
        {
            var canvas = new Canvas { Tag = id, Visibility = Visibility.Collapsed };
            canvas.Loaded += Canvas_Loaded;
            return canvas;
        }

        /// <summary>
        /// 文本框内容发生变化时，更新画布中对应标签的内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Any sender that is not a TextBox is ignored.
            var textBox = sender as TextBox;
            if (textBox == null) return;
            _viewModel = textBox.DataContext as RebarMainViewModel;
            var key = textBox.Tag as string;
            // The whole window is searched for the first canvas whose Tag matches the view model's
            // Id; in that canvas the label whose Tag equals the text box's Tag (for example both
            // "L1") takes the text.
            var canvas = this.GetVisualChild<Canvas>(this, v => v.Tag.ToString() == _viewModel.Id.ToString());
            var labelList = Utils.XcWpfUIUtils.GetChildObjects<Label>(canvas, null);
            var label = labelList.FirstOrDefault(a => a.Tag.ToString() == key);
            label.Content = textBox.Text;
        }

        /// <summary>
        /// 点击添加钢筋信息后，激活画布中的内容，并将其加到数据集中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAddRebarInfo_Click(object sender, RoutedEventArgs e)
        {
            // A shape number must have been picked through one of the double-click handlers before
            // a row can be added.
            if (string.IsNullOrEmpty(LblShapeNum.Content.ToString()))

                return;
            // The selected row's text box values are written back first, before the reload at the
            // end replaces the row lists.
            this.UpateCanvas();
            var newNodeInfo = new RebarInfo();
            newNodeInfo.ElemId = _viewModel.Id;
            newNodeInfo.ShapeFile = LblShape.Content.ToString();
            newNodeInfo.LabShapeNum = LblShapeNum.Content.ToString();
            var data = this.DgridRebarInfo.ItemsSource as IEnumerable<RebarinfoViewModel>;
            // The new row goes after the grid's highest OrderNum: for grid orders 1, 2 and 5 it
            // gets 6; an empty or unset grid gives 1.
            if (data != null && data.Any())
                newNodeInfo.OrderNum = data.OrderBy(a => a.OrderNum).LastOrDefault().OrderNum + 1;
            else
                newNodeInfo.OrderNum = 1;
            // The row is persisted first, and RebarData is then reloaded so its list contains the
            // new row.
            RebarInfoService.Add(newNodeInfo);

            RebarData.UpdateRebarInfoDatas();

            this.DgridRebarInfo.SelectedItem = null;
        }

        /// <summary>
        /// 点击左侧树形结构的
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TvElemType_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            var selectedItem = TvElemType.SelectedItem as PropertyNodeItem;
            if (selectedItem == null)
                return;
            // The element that 添加钢筋 adds its bar rows to.
            _viewModel.Id = selectedItem.Id;

            // The order column is shown by default and hidden only for single elements.
            DgridRebarInfo.Columns[0].Visibility = Visibility.Visible;
            if (selectedItem.IsSingleElem)//目前只有单根直立筋不需要排序（后面可能会有其他的情况，所以使用bool类型参数进行判断是否需要排序）不需要排序
                DgridRebarInfo.Columns[0].Visibility = Visibility.Collapsed;
            var rebarInfoDatas = RebarData.RebarInfoDatas.Where(a => a.ElemId == (TvElemType.SelectedItem as PropertyNodeItem).Id).ToList();

            // All row canvases are hidden, then those of the node's rows whose ElemType equals the
            // node's are shown in OrderNum order, so LblShape and LblShapeNum end up holding the
            // last shown row's values.
            foreach (var canvas in Utils.XcWpfUIUtils.GetChildObjects<Canvas>(CanvasPanel, null))
                canvas.Visibility = Visibility.Collapsed;
            foreach (var item in rebarInfoDatas.OrderBy(a => a.OrderNum))
            {
                if (item.ElemType != selectedItem.ElemType)
                    continue;
                var canvas = CanvasPanel.Children.OfType<Canvas>().FirstOrDefault(a => a.Tag.ToString() == item.Id.ToString());
                if (canvas != null)
                {
                    this.LblShape.Content = item.ShapeFile;
                    this.LblShapeNum.Content = item.LabShapeNum;
                    canvas.Visibility = Visibility.Visible;
                }
            }

            // For each distinct child name, the group adds the rows of its non-single children in
            // OrderNum order, then the first row of every child in the group. A group adds nothing
            // when none of its children is a non-single element.
            var sortedRebarInfo = new List<RebarinfoViewModel>();
            foreach (var elemType in selectedItem.Children.Select(a => a.Name).Distinct())
            {
                var rebarInfos = new List<RebarinfoViewModel>();
                var nullRebarInfos = new List<RebarinfoViewModel>();

                foreach (var child in selectedItem.Children.Where(a => a.Name == elemType))
                {
                    if (RebarData.ElemInfoDatas.FirstOrDefault(a => a.Id == child.Id && a.IsSingleElem == false) != null)
                        rebarInfos.AddRange(RebarData.RebarInfoDatas.Where(a => a.ElemId == child.Id));

                    nullRebarInfos.Add(RebarData.RebarInfoDatas.FirstOrDefault(a => a.ElemId == child.Id));
                }
                if (rebarInfos.Any())
                {
                    sortedRebarInfo.AddRange(rebarInfos.OrderBy(a => a.OrderNum));
                    sortedRebarInfo.AddRange(nullRebarInfos.Where(a => a != null));
                }
            }

            if (sortedRebarInfo.Any())
            {
                // The rows are then renumbered 1..n by their position in sortedRebarInfo; for
                // example, orders 3, 7, 4 become 1, 2, 3. This is what the move buttons rely on
                // when they treat a grid index i as OrderNum i+1. The new numbers are changed in
                // memory only and are not written through RebarInfoService here.
                DgridRebarInfo.ItemsSource = sortedRebarInfo.OrderBy(a => a.OrderNum);

                foreach (var child in selectedItem.Children)
                    for (int i = 0; i < sortedRebarInfo.Count; i++)
                    {
                        var item = sortedRebarInfo[i];
                        item.OrderNum = i + 1;
                    }
            }
            else
                DgridRebarInfo.ItemsSource = RebarData.RebarInfoDatas.Where(a => a.ElemId == selectedItem.Id).OrderBy(a => a.OrderNum);
        }
        /// <summary>
        /// 更新画布内容，并将其更新到数据集中
        /// </summary>
        private void UpateCanvas()
        {
            // Without a selected row there is nothing to save, and the method returns.
            var rebarInfo = DgridRebarInfo.SelectedItem as RebarinfoViewModel;
            if (rebarInfo == null)
                return;
            var canvas = CanvasPanel.Children.OfType<Canvas>().FirstOrDefault(v => v.Tag.ToString() == rebarInfo.Id.ToString());

            if (canvas == null)
                return;
            var labelList = Utils.XcWpfUIUtils.GetChildObjects<Label>(canvas, null);
            var textBoxList = Utils.XcWpfUIUtils.GetChildObjects<TextBox>(canvas, null);

            foreach (var param in rebarInfo.ParameterList)
            {
                // Each parameter takes its value from the text box on the row's canvas whose Tag
                // equals the parameter's key.
                param.Value = RENLATIA.Common.XcObjectEx.ToStr(textBoxList.FirstOrDefault(a => a.Tag.ToString() == param.Key).Text);
            }
            // Labels tagged "FullySurroundedBending" or "NotFullySurroundedNotBend" are hidden;
            // every other label is left as it is.
            foreach (var label in labelList)
            {
                if (label.Tag.ToString() == "FullySurroundedBending")
                    label.Visibility = Visibility.Collapsed;
                else if (label.Tag.ToString() == "NotFullySurroundedNotBend")
                    label.Visibility = Visibility.Collapsed;
            }

            // The edited parameters are copied onto RebarData's entry for the row, and that entry
            // is persisted.
            var data = RebarData.RebarInfoDatas.FirstOrDefault(a => a.Id == rebarInfo.Id);
            data.ParameterList = rebarInfo.ParameterList;
            RebarInfoService.Update(data);
        }
        /// <summary>
        /// 点击删除DataGrid中某一行信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDgDelete_Click(object sender, RoutedEventArgs e)
        {
            var rebarInfo = DgridRebarInfo.SelectedItem as RebarinfoViewModel;
            if (rebarInfo == null)
                return;

            var canvas = CanvasPanel.Children.OfType<Canvas>().FirstOrDefault(a => a.Tag.ToString() == rebarInfo.Id.ToString());
            // The row's canvas is removed before the record, so the preview disappears along with
            // the row.
            CanvasPanel.Children.Remove(canvas);
            RebarInfoService.Delete(rebarInfo.Id);
            RebarData.UpdateRebarInfoDatas();
            // After the reload, selection is pointed at the grid's first row container, if one has
            // been generated.
            var container = DgridRebarInfo.ItemContainerGenerator.ContainerFromIndex(0) as DataGridRow;
            if (container != null) DgridRebarInfo.SelectedItem = container;
        }
        /// <summary>
        /// 点击复制DataGrid中某一行信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDgCopy_Click(object sender, RoutedEventArgs e)
        {
            var rebarInfo = DgridRebarInfo.SelectedItem as RebarinfoViewModel;
            if (rebarInfo == null)
            {
                MessageBox.Show("请先选择钢筋信息后再复制！");
                return;
            }
            // The row's Id is encrypted with SecretHelper.Key, shown in the window's TextBox and
            // placed on the clipboard.
            string elemId = SecretHelper.AESAppEncrypt(rebarInfo.Id.ToString(), SecretHelper.Key);
            this.TextBox.Text = elemId;
            Clipboard.SetText(elemId);

            // The selected view model itself gets a new Id and is stored as a new row. Its
            // OrderNum is one past the highest over all rows, not only the grid's rows: with a
            // maximum of 9 it gets 10.
            rebarInfo.Id=Guid.NewGuid();
            rebarInfo.OrderNum = RebarData.RebarInfoDatas.OrderBy(a => a.OrderNum).LastOrDefault().OrderNum + 1;

            RebarInfoService.Add(rebarInfo);
            RebarData.UpdateRebarInfoDatas();


        }
        /// <summary>
        /// 点击数据行上移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDgMoveUp_Click(object sender, RoutedEventArgs e)
        {
            var index = DgridRebarInfo.SelectedIndex;
            // A SelectedIndex of -1 (nothing selected) or 0 (already at the top) cannot move up.
            if (index < 1)
                return;

            var data = DgridRebarInfo.ItemsSource as IEnumerable<RebarinfoViewModel>;

            // With orders numbered by position, index 2 finds the row with order 3, and upItem is
            // the row with the highest order below it, normally 2. The two orders are swapped,
            // both rows are persisted, and RebarData is reloaded.
            var selectedItem = data.FirstOrDefault(a => a.OrderNum == index + 1);
            var upItem = data.Where(a => a.OrderNum < index + 1).OrderBy(a => a.OrderNum).LastOrDefault();
            if (upItem == null || selectedItem == null)
                return;
            var upOrderNum = upItem.OrderNum;
            upItem.OrderNum = selectedItem.OrderNum;
            selectedItem.OrderNum = upOrderNum;

            RebarInfoService.Update(upItem.ToRebarInfo());
            RebarInfoService.Update(selectedItem.ToRebarInfo());
            RebarData.UpdateRebarInfoDatas();
        }
        /// <summary>
        /// 点击数据行下移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDgMoveDown_Click(object sender, RoutedEventArgs e)
        {
            var data = DgridRebarInfo.ItemsSource as IEnumerable<RebarinfoViewModel>;

            var index = DgridRebarInfo.SelectedIndex;
            // Moving down swaps the selected row with the row holding the next higher order. Index
            // 0 swaps orders 1 and 2. With nothing selected the lookup is for order 0, which
            // normally finds no row and returns.
            if (data == null || index >= data.Count())
                return;

            var selectedItem = data.FirstOrDefault(a => a.OrderNum == index + 1);
            var upItem = data.Where(a => a.OrderNum > index + 1).OrderBy(a => a.OrderNum).FirstOrDefault();
            if (upItem == null || selectedItem == null)
                return;
            var downOrderNum = upItem.OrderNum;
            upItem.OrderNum = selectedItem.OrderNum;
            selectedItem.OrderNum = downOrderNum;

            RebarInfoService.Update(upItem.ToRebarInfo());
            RebarInfoService.Update(selectedItem.ToRebarInfo());
            RebarData.UpdateRebarInfoDatas();
        }
        /// <summary>
        /// DataGrid行加载完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgridRebarInfo_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // The header shows the 1-based display position, which can differ from OrderNum.
            e.Row.Header = (e.Row.GetIndex() + 1).ToString();
        }

        /// <summary>
        /// 输入框失去焦点时，更新画布中对应标签的内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            var textBox = sender as TextBox;
            // Uses the same lookup as TextBox_TextChanged, so leaving a text box also pushes its
            // text to the matching label.
            _viewModel = textBox.DataContext as RebarMainViewModel;
            var key = textBox.Tag as string;
            var canvas = this.GetVisualChild<Canvas>(this, v => v.Tag.ToString() == _viewModel.Id.ToString());
            var labelList = Utils.XcWpfUIUtils.GetChildObjects<Label>(canvas, null);
            var label = labelList.FirstOrDefault(a => a.Tag.ToString() == key);
            label.Content = textBox.Text;
        }

        /// <summary>
        /// 双击形状标签，弹出钢筋形状集并显示所选形状
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void LblShape_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            RebarShapeWindow rebarShape = new RebarShapeWindow();
            rebarShape.Title = "钢筋形状集";
            rebarShape.TxtTitleShow.Text = "钢筋形状集";
            // Only an explicit false cancels; a null dialog result continues like true.
            bool? result = rebarShape.ShowDialog();
            if (result == false)
                return;

            var label = sender as Label;
            this.LblShapeNum.Visibility = Visibility.Visible;
            // The chosen shape's Id goes into LblShapeNum, which BtnAddRebarInfo_Click stores as
            // the new row's LabShapeNum.
            this.LblShapeNum.Content = rebarShape.SelectedRebarCal.Id.ToString();
            var rebarMain = this.GetParentObjectEx<RebarMainWindow>(label);

            // Every text box in the window re-raises the text handler, so each label takes its
            // text box's current text.
            var textBoxs = Utils.XcWpfUIUtils.GetChildObjects<TextBox>(rebarMain, null);
            foreach (var textBox in textBoxs)
                this.TextBox_TextChanged(textBox, new TextChangedEventArgs(PreviewMouseDownEvent, System.Windows.Controls.UndoAction.None));


            var canvasRebarInfo = GetVisualChild<Canvas>(rebarMain.CanvasPanel, v => v.Tag.ToString() == rebarShape.SelectedRebarCal.Id.ToString());
            if (canvasRebarInfo != null) canvasRebarInfo.Visibility = Visibility.Collapsed;
            // The chosen shape's own canvas in CanvasTmp is shown, and a CanvasPanel canvas
            // carrying the same Id, if there is one, is hidden.
            var canvasRebarInfoTmp = GetVisualChild<Canvas>(rebarMain.CanvasTmp, v => v.Tag.ToString() == rebarShape.SelectedRebarCal.Id.ToString());
            canvasRebarInfoTmp.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// 双击形状编号标签，弹出钢筋形状集并显示所选形状
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LblShapeNum_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Uses the same steps as LblShape_DoubleClick: pick a shape, show its Id, refresh the
            // labels, and show the shape's CanvasTmp canvas.
            RebarShapeWindow rebarShape = new RebarShapeWindow();
            rebarShape.Title = "钢筋形状集";
            rebarShape.TxtTitleShow.Text = "钢筋形状集";
            bool? result = rebarShape.ShowDialog();
            if (result == false)
                return;

            var label = sender as Label;
            this.LblShapeNum.Visibility = Visibility.Visible;
            this.LblShapeNum.Content = rebarShape.SelectedRebarCal.Id.ToString();
            var rebarMain = this.GetParentObjectEx<RebarMainWindow>(label);

            var textBoxs = Utils.XcWpfUIUtils.GetChildObjects<TextBox>(rebarMain, null);
            foreach (var textBox in textBoxs)
                this.TextBox_TextChanged(textBox, new TextChangedEventArgs(PreviewMouseDownEvent, System.Windows.Controls.UndoAction.None));


            var canvasRebarInfo = GetVisualChild<Canvas>(rebarMain.CanvasPanel, v => v.Tag.ToString() == rebarShape.SelectedRebarCal.Id.ToString());
            if (canvasRebarInfo != null) canvasRebarInfo.Visibility = Visibility.Collapsed;
            var canvasRebarInfoTmp = GetVisualChild<Canvas>(rebarMain.CanvasTmp, v => v.Tag.ToString() == rebarShape.SelectedRebarCal.Id.ToString());
            canvasRebarInfoTmp.Visibility = Visibility.Visible;

        }

        /// <summary>
        /// 画布加载后，绘制钢筋形状及其参数文本框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Canvas_Loaded(object sender, RoutedEventArgs e)
        {
            // A bar row's canvas shows the row's shape (LabShapeNum), a shape's canvas the shape:
            // the row's picture file, then a text box for each of the row's parameters at the
            // shape's text positions, or the five standard fields where there are none.
            var canvas = (Canvas)sender;
            // A row is found only for a CanvasPanel canvas; a shape canvas carries a shape Id, so
            // row is null there.
            var row = RebarData.RebarInfoDatas.FirstOrDefault(a => a.Id.ToString() == canvas.Tag.ToString());
            // A row canvas looks up its shape through the row's LabShapeNum, and a shape canvas
            // through its own Tag.
            var shape = _shapes.FirstOrDefault(a => a.Id.ToString() == (row?.LabShapeNum ?? canvas.Tag.ToString()));
            // ToList gives rc its own copy of the parameters, so GetTextPoints clearing
            // rc.ParameterList leaves the row's list intact.
            var rc = new RebarCalculateViewModel { Id = shape?.Id ?? Guid.Empty, ShapeNum = row?.LabShapeNum, ParameterList = row?.ParameterList?.ToList() ?? new List<RebarParameter>() };
            var img = new Image { Margin = new Thickness(10) };
            // For a shape canvas row is null, so the whole expression is null and the image shows
            // nothing.
            img.Source = row?.ShapeFile.ToImageSource();
            canvas.Children.Add(img);
            if (rc.ParameterList.Any())
                this.GetTextPoints(shape?.TextPos, canvas, img, rc);
            else
                this.AddControl(canvas, rc);
        }

        /// <summary>
        /// 点击复制树形结构某节点下的相关信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnTvCopy_Click(object sender, RoutedEventArgs e)
        {
            var selectedItem = TvElemType.SelectedItem as PropertyNodeItem;
            if (selectedItem == null)
            {
                MessageBox.Show("请先选择要复制的节点！");
                return;
            }
            var strElements = new List<String>();
            foreach (var child in selectedItem.Children)
            {
                // Each child gives one line: a tab, its encrypted Id, then "-" and the encrypted
                // Id of each of its rows (for example "\t<child>-<row1>-<row2>"). Child Ids use
                // SecretHelper.Key and row Ids use Configuration.Key.
                string str = "\t";
                str += SecretHelper.AESAppEncrypt(child.Id.ToString(), SecretHelper.Key);


                foreach (var item in RebarData.RebarInfoDatas.Where(a => a.ElemId == child.Id))
                    str += "-" + SecretHelper.AESAppEncrypt(item.Id.ToString(), Configuration.Key);
                strElements.Add(str);
            }

            // The lines are joined with "\n", shown in the window's TextBox and placed on the
            // clipboard.
            var elemId = string.Join("\n", strElements);
            this.TextBox.Text = elemId;
            Clipboard.SetText(elemId);
        }

        /// <summary>
        /// 点击删除树形结构节点下的相关信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnTvDelete_Click(object sender, RoutedEventArgs e)
        {
            var selectedItem = TvElemType.SelectedItem as PropertyNodeItem;
            if (selectedItem == null)
            {
                MessageBox.Show("请先选择要删除的节点！");
                return;
            }
            // Cancel stops the delete before anything is removed.
            if (MessageBoxResult.Cancel == MessageBox.Show("是否确认删除[" + selectedItem.Name + "]节点下的所有内容吗？", "删除", MessageBoxButton.OKCancel))
                return;

            // The node's own data goes first, then each child's data and tree entry; the tree is
            // refreshed only when there were children.
            this.DeleteItem(selectedItem.Id);
            var childItems = new List<PropertyNodeItem>();
            // The children are copied first because the loop removes them from
            // selectedItem.Children, and a collection must not change while foreach enumerates it.
            childItems.AddRange(selectedItem.Children);
            if (childItems.Any())
            {
                foreach (var childItem in childItems)
                {
                    this.DeleteItem(childItem.Id);
                    selectedItem.Children.Remove(childItem);
                }
                selectedItem.Children.Clear();
                selectedItem.IsChecked = false;

                TvElemType.Items.Refresh();
            }

            // The grid is cleared, since its rows may belong to deleted elements.
            DgridRebarInfo.ItemsSource = null;
            // Tree nodes sharing the node's ChildId are dropped only when no element left in
            // ElemInfoDatas still has that ChildId.
            var isEmpty = true;
            foreach (var elemInfo in RebarData.ElemInfoDatas)
                if (elemInfo.ChildId == selectedItem.ChildId)
                    isEmpty = false;
            if (isEmpty)
                RebarData.PropertyTreeNode.RemoveAll(a => a.ChildId == selectedItem.ChildId);
        }
        /// <summary>
        /// 删除节点后更新结构树
        /// </summary>
        /// <param name="elemId"></param>
        private void DeleteItem(System.Guid elemId)
        {
            // The in-memory lists are pruned first, then every stored row of the element and the
            // element record itself are deleted through the services.
            RebarData.ElemInfoDatas.RemoveAll(a => a.Id == elemId);
            RebarData.RebarInfoDatas.RemoveAll(a => a.ElemId == elemId);
            var rebarInfos = RebarInfoService.Where(a => a.ElemId == elemId);
            if (rebarInfos.Any())
                foreach (var rebarInfo in rebarInfos)
                    RebarInfoService.Delete(rebarInfo);
            var elemInfos = ElemInfoService.Where(a => a.Id == elemId);
            if (elemInfos.Any())
                foreach (var elemInfo in elemInfos)
                    ElemInfoService.Delete(elemInfo);
        }
        /// <summary>
        /// 点击保存关闭弹窗
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            // The selected row takes its canvas values, then every bar row is written back.
            this.UpateCanvas();
            // Once saved, the dialog reports success, closes, and clears the single instance so
            // GetWindow builds a new window next time.
            _viewModel.SaveCommand.Execute(null);
            this.DialogResult = true;
            this.Close();
            _rebarMainWindow = null;
        }
        /// <summary>
        /// 窗口关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MetroWindow_Closed(object sender, EventArgs e)
        {
            // Any close, not only Save, clears the single instance.
            this.DialogResult = true;
            _rebarMainWindow = null;
        }
        /// <summary>
        /// 钢筋文本集
        /// </summary>
        /// <param name="textPosMessage">文字信息参数</param>
        /// <param name="canvas">容器</param>
        /// <param name="img">图片</param>
        /// <param name="rc">钢筋计算信息</param>
        private void GetTextPoints(string textPosMessage, Canvas canvas, Image img, RebarCalculateViewModel rc)
        {
            // A null or empty position string creates no text boxes.
            if (!string.IsNullOrEmpty(textPosMessage))
            {
                double[] coordinates = textPosMessage.Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries).Select(a => Convert.ToDouble(a)).ToArray();
                // The keys are kept in a copy because rc.ParameterList is emptied before any
                // controls are created.
                var parameters = rc.ParameterList.ToList();
                int j = 0;
                rc.ParameterList.Clear();
                // Each pass of the loop consumes one pair and moves j on by two, so the later
                // passes find j at or past the last index and do nothing. An odd trailing number
                // is ignored.
                foreach (double coordinate in coordinates)
                {
                    if (j < coordinates.Length - 1)
                    {
                        // Positions are hundredths: a pair "1500#2000" gives left 15 and top 20,
                        // which the image's 10 margin moves to (25, 30).
                        double left = coordinates[j] / 100;
                        j++;
                        double top = coordinates[j] / 100;
                        j++;
                        #region 按参数顺序创建文本框
                        // After pair k, j equals 2k, and pair k takes parameters[k-1]'s key.
                        if (j == 2)
                        {
                            string text = parameters[0].Key;
                            this.CreateControl(canvas, rc, text, left + img.Margin.Left, top + img.Margin.Top);
                            continue;
                        }
                        if (j == 4)
                        {
                            string text = parameters[1].Key;
                            this.CreateControl(canvas, rc, text, left + img.Margin.Left, top + img.Margin.Top);
                            continue;
                        }
                        if (j == 6)
                        {
                            string text = parameters[2].Key;
                            this.CreateControl(canvas, rc, text, left + img.Margin.Left, top + img.Margin.Top);
                            continue;
                        }
                        if (j == 8)
                        {
                            string text = parameters[3].Key;
                            this.CreateControl(canvas, rc, text, left + img.Margin.Left, top + img.Margin.Top);
                            continue;
                        }
                        // Pairs 5 to 7 are used only when there are more than four parameters.
                        if (parameters.Count > 4)
                        {
                            if (j == 10)
                            {
                                string text = parameters[4].Key;
                                this.CreateControl(canvas, rc, text, left + img.Margin.Left, top + img.Margin.Top);
                                continue;
                            }
                            if (j == 12)
                            {
                                string text = parameters[5].Key;
                                this.CreateControl(canvas, rc, text, left + img.Margin.Left, top + img.Margin.Top);
                                continue;
                            }
                            if (j == 14)
                            {
                                string text = parameters[6].Key;
                                this.CreateControl(canvas, rc, text, left + img.Margin.Left, top + img.Margin.Top);
                                continue;
                            }
                        }
                        // Pair 8 needs more than seven parameters; pairs beyond the eighth create
                        // nothing.
                        if (parameters.Count > 7)
                        {
                            if (j == 16)
                            {
                                string text = parameters[7].Key;
                                this.CreateControl(canvas, rc, text, left + img.Margin.Left, top + img.Margin.Top);
                                continue;
                            }
                        }
                    }
                        #endregion
                }
            }
        }
    }
}
