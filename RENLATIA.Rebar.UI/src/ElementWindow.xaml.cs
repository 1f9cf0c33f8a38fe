/*
 * Lets the user edit a tree of element types (TvProperties) and the element rows of the selected
 * type (DgridElementInfo), with most changes written straight to the database through DBSugar._db
 * as they happen. The opener fills NodeItemList and ElemList before showing the window. ElemList
 * is the in-memory list the grid is filtered from, and it is kept in step with the stored rows as
 * rows are added, deleted or edited. Selecting a tree node rebinds the grid to a fresh list of
 * that node's rows, while the add buttons rebind it to the whole of ElemList. Adding an element
 * type either creates a top-level node with five rows tied to a matching rebar shape, or creates a
 * child of the first node plus an entry in the shape library's JSON.
 */
using Arthas.Controls.Metro;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using RENLATIA;
using RENLATIA.Common;
using RENLATIA.Rebar.UI;

namespace RENLATIA.Rebar.UI
{
    /// <summary>
    /// ElementWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ElementWindow : MetroWindow
    {
        private string _beforeEidtName;

        /// <summary>
        /// Tree nodes shown in TvProperties, set by the opener before ShowDialog. The handlers
        /// treat the first entry as the parent node: new child types go under its Children, and
        /// only those children show rows in the grid or can be deleted.
        /// </summary>
        public List<PropertyNodeItem> NodeItemList { get; set; }
        /// <summary>
        /// All element rows this window works on; the opener loads it with the stored rows whose
        /// IsReserve is true, and the grid's filtered lists are built from it.
        /// </summary>
        public List<ElementInfo> ElemList { get; set; }

        private List<RebarInfo> _rebarInfoList { get; set; }

        public ElementWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Numbers row headers from 1, so the row at index 0 shows 1 and the row at index 4 shows
        /// 5.
        /// </summary>
        private void DgridElementInfo_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        /// <summary>
        /// The selection is read from the new window's combo box after it is shown as a dialog. When
        /// there is one, a reserved record is added to ElemList only, with no database write.
        /// </summary>
        private void BtnAddNode_Click(object sender, RoutedEventArgs e)
        {
            AddNodeWindow addNodeWindow = new AddNodeWindow();
            addNodeWindow.ShowDialog();
            if (addNodeWindow.CboProName.SelectedIndex != -1)
            {
                var itemChild = (PropertyNodeItem)addNodeWindow.CboProName.SelectedItem;
                var elemInfoes = ElemList.Where(a => a.ElemTypeId == itemChild.Id).ToList();
                ElemList.Add(new ElementInfo()
                {
                    Id = Guid.NewGuid(),
                    ElemTypeId = itemChild.Id,
                    IsReserve = true
                });
            }
            DgridElementInfo.ItemsSource = ElemList;
            DgridElementInfo.Items.Refresh();
        }

        private void TestDouble(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Commits a rename when the edit box loses focus: it hides the box and, if the text
        /// differs from the selected node's name, writes the text to the PropertyInfo row with the
        /// node's Id and then to the node itself.
        /// </summary>
        private void TxtBoxRename_LostFous(object sender, RoutedEventArgs e)
        {
            var mb = (TextBox)sender;
            mb.Visibility = Visibility.Hidden;
            if (TvProperties.SelectedItem is PropertyNodeItem)
            {
                var selectedItem = (PropertyNodeItem)TvProperties.SelectedItem;
                if (selectedItem.Name != mb.Text)
                {
                    DBSugar._db.Updateable<PropertyInfo>().SetColumns(a => a.PropertyName == mb.Text).Where(a => a.Id == selectedItem.Id).ExecuteCommand();
                    selectedItem.Name = mb.Text;
                }
            }

            if (TvProperties.SelectedItem is PropertyNodeItem)
            {
                var selectedItem = (PropertyNodeItem)TvProperties.SelectedItem;
                if (selectedItem.Name != mb.Text)
                {
                    DBSugar._db.Updateable<ElementInfo>().SetColumns(a => a.ElemName == mb.Text).Where(a => a.Id == selectedItem.Id).ExecuteCommand();
                    selectedItem.Name = mb.Text;
                }
            }
        }

        /// <summary>
        /// Depth-first search under obj for the first descendant of type childItem: each child is
        /// tested, and if it does not match, its own subtree is searched before the next sibling.
        /// Returns null when nothing matches; obj itself is never tested.
        /// </summary>
        private childItem FindVisualChild<childItem>(DependencyObject obj) where childItem : DependencyObject
        {
            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                var child = VisualTreeHelper.GetChild(obj, i);
                if (child != null && child is childItem)
                    return (childItem)child;
                else
                {
                    var childOfChild = FindVisualChild<childItem>(child);
                    if (childOfChild != null)
                        return childOfChild;
                }
            }
            return null;
        }

        /// <summary>
        /// Walks up the visual tree from obj, testing obj itself first, and returns the nearest
        /// element of the requested type, or null once it passes the root. The type parameter is
        /// named TreeViewItem, so inside this method that name means the caller's type argument,
        /// not the WPF control.
        /// </summary>
        public TreeViewItem GetParentObjectEx<TreeViewItem>(DependencyObject obj) where TreeViewItem : FrameworkElement
        {
            if (obj == null)
                return null;
            if (obj is TreeViewItem)
                return (TreeViewItem)obj;
            else
                return GetParentObjectEx<TreeViewItem>(VisualTreeHelper.GetParent(obj));
        }

        /// <summary>
        /// Offers the first node, unless its name contains 其他, as the parent in a TxtBoxAdd dialog:
        /// its name becomes a choice when it is not the selected node, or the box's text when it
        /// is.
        /// </summary>
        private void BtnAddElemType_Click(object sender, RoutedEventArgs e)
        {
            var selectedItem = (PropertyNodeItem)TvProperties.SelectedItem;
            List<PropertyNodeItem> parents = NodeItemList.Take(1).ToList();
            TxtBoxAdd txtBoxAdd = new TxtBoxAdd();
            List<PropertyNodeItem> exceptOther = parents.Where(a => !a.Name.Contains("其他")).ToList();
            foreach (var item in exceptOther)
            {
                if (item != selectedItem)
                {
                    txtBoxAdd.CboProName.Items.Add(item.Name);
                }
                else
                {
                    txtBoxAdd.CboProName.Text = parents[0].Name;
                }
            }
            txtBoxAdd.ShowDialog();
            // Nothing is created if the combo still reads 请选择 or the name is blank.
            if (txtBoxAdd.CboProName.Text != "请选择" && String.IsNullOrWhiteSpace(txtBoxAdd.TxtElemName.Text) == false)
            {
                // Shape names are compared with 形 removed, so a shape stored as "A形" matches the
                // text "A"; whether one matches decides which kind of type is created below.
                RebarShapeName shape = DBSugar._db.Queryable<RebarShapeName>().Where(a => a.ShapeName.Replace("形", "").Equals(txtBoxAdd.CboProName.Text)).First();
                PropertyNodeItem newItem = new PropertyNodeItem();
                Guid id = Guid.NewGuid();
                string name = txtBoxAdd.TxtElemName.Text;
                // With a matched shape, the type becomes a top-level node (ParentId Guid.Empty)
                // with five rows, Order 1 to 5, bound to that shape and named after the type; the
                // rows go to the database and ElemList before the node is inserted.
                if (shape != null)
                {
                    newItem.Name = name;
                    newItem.Id = id;
                    newItem.ParentId = Guid.Empty;
                    NodeItemList.Add(newItem);
                    List<ElementInfo> elemInfoList = new List<ElementInfo>();
                    for (int i = 0; i < 5; i++)
                    {
                        elemInfoList.Add(new ElementInfo() { Id = Guid.NewGuid(), Order=i+1, BarTypeShapeId = shape.ShapeId, ElemTypeId = id, BarTypeShapeName = shape.ShapeName, ElemName = name });
                    }
                    DBSugar._db.Insertable(elemInfoList).ExecuteCommand();
                    ElemList.AddRange(elemInfoList);
                    DBSugar._db.Insertable(newItem).ExecuteCommand();
                }
                else
                {
                    // With no matched shape, the type becomes a child of the first node, and the
                    // first Rebarshapelibrary record's JSON gets a property keyed by the new id's
                    // string form, holding a name and four formula, factor and difficulty triples
                    // set to fixed strings.
                    Guid parentId = parents[0].Id;
                    PropertyNodeItem nodeItem = new PropertyNodeItem();
                    nodeItem.Name = txtBoxAdd.TxtElemName.Text;
                    nodeItem.Id = id;
                    nodeItem.ParentId = parentId;
                    // The whole ShapeJson is read, changed and written back. JObject.Add throws on
                    // a duplicate name, which the fresh Guid key avoids.
                    Rebarshapelibrary rebarshapelibrary = DBSugar._db.Queryable<Rebarshapelibrary>().First();
                    JObject jo = (JObject)JsonConvert.DeserializeObject(rebarshapelibrary.ShapeJson);
                    JProperty newjp = new JProperty(id.ToString(), new JObject(
                        new JProperty("Name", "XXXXX"),
                        new JProperty("Coding", "0"),
                        new JProperty("Formula1", "0"),
                        new JProperty("Factor1", "0"),
                        new JProperty("Difficult1", "0"),
                        new JProperty("Formula2", "0"),
                        new JProperty("Factor2", "0"),
                        new JProperty("Difficult2", "0"),
                        new JProperty("Formula3", "0"),
                        new JProperty("Factor3", "0"),
                        new JProperty("Difficult3", "0"),
                        new JProperty("Formula4", "0"),
                        new JProperty("Factor4", "0"),
                        new JProperty("Difficult4", "0")
                    ));
                    jo.Add(newjp);
                    rebarshapelibrary.ShapeJson = ObjDbSugar.OBJtoJson(jo);
                    DBSugar._db.Updateable<Rebarshapelibrary>(rebarshapelibrary).ExecuteCommand();
                    NodeItemList.Where(a => a.Id == parentId).First().Children.Add(nodeItem);
                    DBSugar._db.Insertable(nodeItem).ExecuteCommand();
                }
            }
        }

        /// <summary>
        /// Adds one reserved row to the selected type, which must be a child of the first node. Its
        /// Order is one past the highest Order among that type's rows (rows 1 to 5 give 6), and its
        /// shape id is copied from the first of those rows, so the type needs at least one row
        /// already.
        /// </summary>
        private void BtnAddElem_Click(object sender, RoutedEventArgs e)
        {
            _beforeEidtName = "";
            var selectedItem = (PropertyNodeItem)TvProperties.SelectedItem;
            if (selectedItem != null && NodeItemList[0].Children.Contains(selectedItem))
            {
                var elemInfoes = ElemList.Where(a => a.ElemTypeId == selectedItem.Id).Max(a => a.Order);
                List<ElementInfo> newElemInfo = new List<ElementInfo>();
                newElemInfo.Add(new ElementInfo()
                {
                    Id = Guid.NewGuid(),
                    ElemTypeId = selectedItem.Id,
                    BarTypeShapeId = ElemList.Where(a => a.ElemTypeId == selectedItem.Id).ToList()[0].BarTypeShapeId,
                    Order = elemInfoes is null ? 1 : Convert.ToInt32(elemInfoes) + 1,
                    IsReserve = true
                });
                DBSugar._db.Insertable(newElemInfo).ExecuteCommand();
                ElemList.Add(newElemInfo[0]);
            }
            // This runs even when nothing was added, and the grid then lists all of ElemList
            // rather than only the selected type's rows.
            DgridElementInfo.ItemsSource = ElemList;
            DgridElementInfo.Items.Refresh();
        }

        private void BtnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("是否确认删除！", "提示", MessageBoxButton.OKCancel) != MessageBoxResult.OK)
            {
                return;
            }
            if (DgridElementInfo.IsVisible == true)
            {
                if (DgridElementInfo.Items.Count != 0 && DgridElementInfo.SelectedItem != null)
                {
                    DataGridRow dgr = (DataGridRow)DgridElementInfo.ItemContainerGenerator.ContainerFromItem(DgridElementInfo.SelectedItem);
                    // The row is matched by Id and then removed from the database, from ElemList
                    // and from the grid's own list. The filtered list is separate from ElemList
                    // but holds the same objects.
                    foreach (ElementInfo item in ElemList)
                    {
                        if (item.Id == ((ElementInfo)DgridElementInfo.SelectedItem).Id)
                        {
                            DBSugar._db.Deleteable(item).ExecuteCommand();
                            ElemList.Remove(item);
                            (DgridElementInfo.ItemsSource as List<ElementInfo>)?.Remove(item);
                            DgridElementInfo.Items.Refresh();
                            // The loop must end here, because ElemList was just changed and
                            // continuing the foreach would throw.
                            break;
                        }
                    }
                }
            }
            else
            {
                if (TvProperties.SelectedItem != null)
                {
                    if (TvProperties.SelectedItem is PropertyNodeItem)
                    {
                        var selectedItem = (PropertyNodeItem)TvProperties.SelectedItem;
                        // A node is kept while any stored ElementInfo row names it as its type, or
                        // while it has children. Otherwise it is removed from the first node's
                        // Children and from the database.
                        if (DBSugar._db.Queryable<ElementInfo>().Any(a => a.ElemTypeId == selectedItem.Id))
                        {
                            MessageBox.Show(selectedItem.Name + "被构件引用，不可删除！");
                            return;
                        }
                        else
                        {
                            if (selectedItem.Children.Count > 0)
                            {
                                MessageBox.Show("要删除的节点下包含子级节点，不可删除");
                            }
                            else
                            {
                                // The node is looked up by Id in the first node's Children, so
                                // this expects the selected node to be one of them.
                                NodeItemList[0].Children.Remove(NodeItemList[0].Children.Where(a => a.Id == selectedItem.Id).ToList()[0]);
                                DBSugar._db.Deleteable<PropertyNodeItem>().Where(a => a.Id == selectedItem.Id).ExecuteCommand();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows only the ElemList rows of the selected node's type, as a new list each time.
        /// Adding rows from the grid is turned off, so rows come only from the add buttons.
        /// </summary>
        private void TvProperties_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (TvProperties.SelectedItem != null)
            {
                if (TvProperties.SelectedItem is PropertyNodeItem && NodeItemList.Count == 0)
                {
                    var selectedItem = (PropertyNodeItem)TvProperties.SelectedItem;
                    DgridElementInfo.Visibility = Visibility.Visible;
                    var elemInfoes = ElemList.Where(a => a.ElemTypeId == selectedItem.Id).ToList();
                    DgridElementInfo.ItemsSource = elemInfoes;
                    DgridElementInfo.CanUserAddRows = false;
                    DgridElementInfo.Items.Refresh();
                }
                else
                {
                    // Only children of the first node fill the grid; selecting any other node
                    // leaves the grid as it was.
                    var selectedItem = (PropertyNodeItem)TvProperties.SelectedItem;
                    if (NodeItemList[0].Children.Contains(selectedItem))
                    {
                        DgridElementInfo.Visibility = Visibility.Visible;
                        var elemInfoes = ElemList.Where(a => a.ElemTypeId == selectedItem.Id).ToList();
                        DgridElementInfo.ItemsSource = elemInfoes;
                        DgridElementInfo.CanUserAddRows = false;
                        DgridElementInfo.Items.Refresh();
                    }
                }
            }
        }

        private void BtnComfirm_Click(object sender, RoutedEventArgs e)
        {
            Hide();
        }

        /// <summary>
        /// Empties NodeItemList before hiding; changes already written to the database stay.
        /// </summary>
        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            NodeItemList.Clear();
            Hide();
        }

        /// <summary>
        /// Writes a combo-box cell edit straight to the database. A chosen RebarShapeName sets the
        /// row's BarTypeShapeId, and a chosen PropertyNodeItem in the 构件名称 column moves the row to
        /// that type through ElemTypeId. The ElemList entry with the same Id is changed too, so
        /// memory agrees with the stored row.
        /// </summary>
        private void DgridElementInfo_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            if (e.EditingElement is System.Windows.Controls.ComboBox cmb)
            {
                if (cmb.SelectedItem is RebarShapeName)
                {
                    var selectedItem = (RebarShapeName)cmb.SelectedItem;
                    var selecEelem = (ElementInfo)e.Row.Item;
                    if (selecEelem != null)
                    {
                        var customObject = ElemList.FirstOrDefault(x => x.Id == selecEelem.Id);
                        if (customObject != null)
                        {
                            customObject.BarTypeShapeId = selectedItem.ShapeId;
                        }
                        DBSugar._db.Updateable<ElementInfo>().SetColumns(a => a.BarTypeShapeId == selectedItem.ShapeId).Where(a => a.Id == selecEelem.Id).ExecuteCommand();
                    }
                }
                else if (cmb.SelectedItem is PropertyNodeItem item && e.Column.Header.ToString() == "构件名称")
                {
                    var selecEelem = (ElementInfo)e.Row.Item;
                    if (selecEelem != null)
                    {
                        var customObject = ElemList.FirstOrDefault(x => x.Id == selecEelem.Id);
                        if (customObject != null)
                        {
                            customObject.ElemTypeId = item.Id;
                        }
                        DBSugar._db.Updateable<ElementInfo>().SetColumns(a => a.ElemTypeId == item.Id).Where(a => a.Id == selecEelem.Id).ExecuteCommand();
                    }
                }
            }
        }

        /// <summary>
        /// Commits the rename in the same way as on lost focus. It also finds the TreeViewItem
        /// around the edit box and copies the text into the first TextBlock of its StackPanel
        /// header, so the visible label changes directly.
        /// </summary>
        private void TxtBoxRename_MouseLeave(object sender, MouseEventArgs e)
        {
            var mb = (TextBox)sender;
            mb.Visibility = Visibility.Hidden;
            var parentObj = GetParentObjectEx<TreeViewItem>(mb);
            var item = parentObj?.Header as StackPanel;
            if (item != null)
            {
                TextBlock child = FindVisualChild<TextBlock>(item);
                if (child != null)
                {
                    child.Text = mb.Text;
                }
            }

            if (TvProperties.SelectedItem is PropertyNodeItem)
            {
                var selectedItem = (PropertyNodeItem)TvProperties.SelectedItem;
                if (selectedItem.Name != mb.Text)
                {
                    DBSugar._db.Updateable<PropertyInfo>().SetColumns(a => a.PropertyName == mb.Text).Where(a => a.Id == selectedItem.Id).ExecuteCommand();
                    selectedItem.Name = mb.Text;
                }
            }

            if (TvProperties.SelectedItem is PropertyNodeItem)
            {
                var selectedItem = (PropertyNodeItem)TvProperties.SelectedItem;
                if (selectedItem.Name != mb.Text)
                {
                    DBSugar._db.Updateable<ElementInfo>().SetColumns(a => a.ElemName == mb.Text).Where(a => a.Id == selectedItem.Id).ExecuteCommand();
                    selectedItem.Name = mb.Text;
                }
            }
        }
    }
}
