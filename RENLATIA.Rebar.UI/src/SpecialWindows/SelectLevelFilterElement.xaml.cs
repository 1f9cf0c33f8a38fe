/*
 * Lets the user pick building levels and their structural elements through a three-tier tree. The
 * tiers are a node per level from highest elevation down, a node per category (columns, beams,
 * walls, slabs), and a node per element. Init builds the tree from the level-to-elements map,
 * keeping only elements that ElementFilter.IsInValidDomain accepts. Init2 then queues dispatcher
 * work that gathers per-level information and appends reinforcement statistics to the labels. The
 * Update methods rewrite the bracketed counts in labels and walk up through parents. OK stores the
 * checked level nodes in selectedElement, and Cancel sets it to null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using Arthas.Controls.Metro;
using RENLATIA.Rebar.UI.Model.DataModel;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RENLATIA.Common.Attribute;

namespace RENLATIA.Rebar.UI.SpecialWindows
{
    /// <summary>
    /// Interaction logic for SelectLevelFilterElement.xaml
    /// </summary>
    public partial class SelectLevelFilterElement : MetroWindow
    {
        /// <summary>
        /// The source map from each level to its columns, beams, walls and slabs.
        /// </summary>
        private Dictionary<Level, LevelColumnBeamWallSlab> levelToElementsDic;
        /// <summary>
        /// The keys of levelToElementsDic, sorted by descending elevation in the constructor. This
        /// order drives both the tree order and the progress steps.
        /// </summary>
        private List<Autodesk.Revit.DB.Level> levels; //排序的
        /// <summary>
        /// The top-level level nodes, kept apart from the TreeView so that Init2 and
        /// GetCheckedElementID can walk them.
        /// </summary>
        private List<CommonTreeView> commonTreeViewList;
        /// <summary>
        /// The result read by the caller. It holds the checked level nodes after OK, null after
        /// Cancel, or the empty list from Init if the window is closed any other way.
        /// </summary>
        public List<CommonTreeView> selectedElement;
        Document doc;

        /// <summary>
        /// Builds no tree, and levels and doc stay null.
        /// </summary>
        public SelectLevelFilterElement()
        {
            InitializeComponent();
        }

        public SelectLevelFilterElement(Dictionary<Level, LevelColumnBeamWallSlab> levelToElements, Document doc)
        {
            this.levelToElementsDic = levelToElements;
            levels = levelToElementsDic.Keys.ToList();
            // Comparing s2 against s1 gives descending order, so the highest level is listed
            // first.
            levels.Sort((s1, s2) => s2.Elevation.CompareTo(s1.Elevation));
            this.doc = doc;
            // InitializeComponent must run before Init, because Init adds nodes to the tv control.
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// 加载树形结构
        /// </summary>
        private void Init()
        {
            this.selectedElement = new List<CommonTreeView>();
            commonTreeViewList = new List<CommonTreeView>();
            foreach (var level in levels)
            {
                var levelColumnBeamWallSlab = levelToElementsDic[level];
                // The level label is the name plus the total from GetLevelElementsCount, for
                // example "Level 2 [12]". DisPlayNumber holds the same total, and the node starts
                // unchecked.
                CommonTreeView commonTreeView = new CommonTreeView() { Text = level.Name + " [" + GetLevelElementsCount(new KeyValuePair<Level, LevelColumnBeamWallSlab>(level, levelColumnBeamWallSlab)) + "]", DisPlayNumber = GetLevelElementsCount(new KeyValuePair<Level, LevelColumnBeamWallSlab>(level, levelColumnBeamWallSlab)), Element = level, IsChecked = false };
                //添加列
                var columnElements = levelColumnBeamWallSlab.Columns.Where(s => ElementFilter.IsInValidDomain(s, 0)).ToList();
                // Category code 0 filters columns, 1 filters beams, and 2 filters both walls and
                // slabs. A category with no valid elements gets no node.
                if (columnElements != null && columnElements.Count > 0)
                {
                    // A category node holds its filtered element list as Element and shows the
                    // count in its label, for example "结构柱 [3]". Its element leaves start checked
                    // while the node itself starts unchecked.
                    CommonTreeView columnCommonTreeView = new CommonTreeView() { Text = "结构柱" + " [" + columnElements.Count + "]", DisPlayNumber = columnElements.Count, Element = columnElements, IsChecked = false };
                    foreach (var element in columnElements)
                    {
                        // Each leaf carries one element, counts as 1, and shows the fixed text
                        // "label".
                        columnCommonTreeView.Items.Add(new CommonTreeView() { Text = "label", IsChecked = true, Element = element, DisPlayNumber = 1, });
                    }
                    commonTreeView.Items.Add(columnCommonTreeView);
                }
                //添加梁
                var beamElements = levelColumnBeamWallSlab.Beams.Where(s => ElementFilter.IsInValidDomain(s, 1)).ToList();
                if (beamElements != null && beamElements.Count > 0)
                {
                    CommonTreeView beamCommonTreeView = new CommonTreeView() { Text = "结构梁" + " [" + beamElements.Count + "]", DisPlayNumber = beamElements.Count, Element = beamElements, IsChecked = false };
                    foreach (var element in beamElements)
                    {
                        beamCommonTreeView.Items.Add(new CommonTreeView() { Text = "label", IsChecked = true, Element = element, DisPlayNumber = 1, });
                    }
                    commonTreeView.Items.Add(beamCommonTreeView);
                }
                //添加墙
                var wallElements = levelColumnBeamWallSlab.Walls.Where(s => ElementFilter.IsInValidDomain(s, 2)).ToList();
                if (wallElements != null && wallElements.Count > 0)
                {
                    CommonTreeView wallCommonTreeView = new CommonTreeView() { Text = "结构墙" + " [" + wallElements.Count + "]", DisPlayNumber = wallElements.Count, Element = wallElements, IsChecked = false };
                    foreach (var element in wallElements)
                    {
                        wallCommonTreeView.Items.Add(new CommonTreeView() { Text = "label", IsChecked = true, Element = element, DisPlayNumber = 1, });
                    }
                    commonTreeView.Items.Add(wallCommonTreeView);
                }
                //添加楼板

                var slabElements = levelColumnBeamWallSlab.Slabs.Where(s => ElementFilter.IsInValidDomain(s, 2)).ToList();
                if (slabElements != null && slabElements.Count > 0)
                {

                    CommonTreeView slabCommonTreeView = new CommonTreeView() { Text = "楼板" + " [" + slabElements.Count + "]", DisPlayNumber = slabElements.Count, Element = slabElements, IsChecked = false };
                    foreach (var element in slabElements)
                    {
                        slabCommonTreeView.Items.Add(new CommonTreeView() { Text = "label", IsChecked = true, Element = element, DisPlayNumber = 1, });
                    }
                    commonTreeView.Items.Add(slabCommonTreeView);
                }
                commonTreeViewList.Add(commonTreeView);
                tv.Items.Add(commonTreeView);
            }
            // Init2 runs after the tree exists because it edits the node labels.
            Init2();
        }

        private void Init2()
        {
            UIDocument uiDocument = new UIDocument(doc);

            // Each level advances the bar by an equal share. With 4 levels, per is 0.25 and the
            // bar reads 25, 50, 75, then 100.
            var per = 1.0 / levels.Count();
            var progressValue = 0.0;
            Loading.Visibility = System.Windows.Visibility.Visible;
            // BeginInvoke queues the work on the window's dispatcher and returns at once, so the
            // constructor finishes before the statistics are gathered. The work still runs on the
            // UI thread.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                var subInformationElementViewModels = new List<SubInformationElementViewModel>();
                foreach (var level in levels)
                {

                    progressValue += per;
                    progressBar.Value = progressValue * 100;
                    subInformationElementViewModels.Add(new SubInformationElementViewModel(level, uiDocument));
                }
                // 获取所有的信息元素
                // 获取所有的图元
                var allLevelElements = levels.SelectMany(l =>
                {
                    // Pairs every element found for a level with that level, so the factory
                    // receives flat (element, level) tuples.
                    return ElementFilter.GetAllElementsFllowLevel(l, doc).Select(delegate (Element element)
                    {
                        return new ValueTuple<Element, Level>(element, l);
                    });
                }).ToList();

                bool isMultiThread = true;
                // Multi-threading is turned off when there are more than 16 levels, more than 1000
                // elements, or more than 100 information element view models across all levels.
                if (levels.Count<Level>() > 16 || allLevelElements.Count > 1000 || subInformationElementViewModels.SelectMany(s => s.InformationElementViewModels).Count() > 100)
                    isMultiThread = false;
                var dic = InformationElementFactory.Instance().GetelementInformationToType(allLevelElements, uiDocument, isMultiThread);
                foreach (var v in commonTreeViewList)
                {
                    if (v.Element is Level)
                    {
                        // Finds the view model for a level node by comparing it with the Level
                        // held in the node's Element.
                        var levelModel = subInformationElementViewModels.FirstOrDefault(l => l.LevelModel.Level == (Level)v.Element);
                        if (levelModel != null)
                        {
                            foreach (var item in v.Items)
                            {
                                var tmpI = (CommonTreeView)item;
                                // Only a category node whose Element is an int is looked up by
                                // that code. A node holding anything else gets no sub-model.
                                var subModel = tmpI.Element is int ? levelModel.SubInformationElementModels.FirstOrDefault(s => s.ElementCatagory == (int)tmpI.Element) : null;
                                if (subModel != null)
                                    tmpI.Text += " " + subModel.ToString();
                                else
                                {
                                    // A node without a sub-model is shown in green instead of
                                    // having text appended.
                                    System.Windows.Media.Color color = System.Windows.Media.Color.FromRgb(0, 128, 0);
                                    tmpI.TextColor = new SolidColorBrush(color);
                                }
                                foreach (var subItem in tmpI.Items)
                                {
                                    var tmpSi = (CommonTreeView)subItem;
                                    // Statistics are added only for children whose Element is an
                                    // element list. They are looked up under the parent's int
                                    // code, then by the hash code of the child's list.
                                    if (tmpSi.Element is List<Element>)
                                    {

                                        var info = levelModel.InformationElementViewModels.FirstOrDefault(i => i.CategoryInt == (int)tmpI.Element);
                                        if (info != null)
                                        {
                                            var subInfo = info.SubInformationElementViewModels.FirstOrDefault(s => s.SubCategoryInt == tmpSi.Element.GetHashCode());
                                            if (subInfo != null)
                                            {
                                                var StrBuilder = new StringBuilder();
                                                // The appended text is "配筋：" followed by reinforced
                                                // count over total. For example, 3 of 5 elements
                                                // gives "配筋：3/5 ", then each statistics record
                                                // follows after a space.
                                                StrBuilder.Append("配筋：" + subInfo.Count.ToString() + "/" + ((List<Element>)tmpSi.Element).Count + " ");
                                                if (subInfo.LevelReinforcementStatistics != null)
                                                {
                                                    subInfo.LevelReinforcementStatistics.RecordList.ToList().ForEach(r =>
                                                    {
                                                        StrBuilder.Append(" " + r.ToString());
                                                    });
                                                }
                                                tmpSi.Text += StrBuilder.ToString();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The overlay is hidden only after every level node has been processed.
                Loading.Visibility = System.Windows.Visibility.Collapsed;
            }));
        }

        private int GetLevelElementsCount(KeyValuePair<Level, LevelColumnBeamWallSlab> levelElemens)
        {
            // Uses the same filters and codes as Init, so a level's total equals the sum of its
            // category counts.
            return levelElemens.Value.Columns.Where(s => ElementFilter.IsInValidDomain(s, 0)).Count() + levelElemens.Value.Slabs.Where(s => ElementFilter.IsInValidDomain(s, 2)).Count() + levelElemens.Value.Walls.Where(s => ElementFilter.IsInValidDomain(s, 2)).Count() + levelElemens.Value.Beams.Where(s => ElementFilter.IsInValidDomain(s, 1)).Count();
        }

        /// <summary>
        /// 单选框选中与未选中操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // The predicate matches nodes whose Element is an element, an element id, or a list of
            // either. RadioBtnChecked receives it together with the sender.
            RadioBtnChecked(be => be.Element is List<ElementId> || be.Element is List<Element> || be.Element is ElementId || be.Element is Element, sender);
        }

        /// <summary>
        ///  单选框选中与未选中操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Uses the exact complement of CheckBox_Checked's predicate.
            RadioBtnChecked(be => !(be.Element is List<ElementId> || be.Element is List<Element> || be.Element is ElementId || be.Element is Element), sender);
        }

        /// <summary>
        /// Acts only on nodes that hold a List&lt;Element&gt;. It counts checked children: one for
        /// each single element or id, and the list length for a list child. It rewrites the label
        /// as "[checked/total]", for example "结构梁 [2/5]". Children whose IsChecked is null or false
        /// are not counted. It then repeats on the parent and stops at the first ancestor that is
        /// not a List&lt;Element&gt; node. The label must already contain '['.
        /// </summary>
        private void UpdateCheckedElementNumber(CommonTreeView v)
        {
            if (v.Element is List<Element>)
            {
                var elements = (List<Element>)v.Element;
                var count = 0;
                v.Items.Cast<CommonTreeView>().Where(c => c.IsChecked == true).ToList().ForEach(c =>
                  {
                      if (c.Element is Element || c.Element is ElementId)
                          count++;
                      else if (c.Element is List<Element> || c.Element is List<ElementId>)
                          count += ((List<Element>)c.Element).Count;
                  });
                v.DisPlayNumber = count;
                v.Text = v.Text.Substring(0, v.Text.IndexOf('[')) + '[' + v.DisPlayNumber + '/' + elements.Count + ']';
                if (v.Parent is CommonTreeView)
                {
                    UpdateCheckedElementNumber((CommonTreeView)v.Parent);
                }
            }
        }
        /// <summary>
        /// Acts only on nodes whose Element is a negative int. It sums the list lengths of checked
        /// children that hold element lists, stores the sum in DisPlayNumber, and shows it as
        /// "[n]". It then repeats upward while the parents are such nodes.
        /// </summary>
        private void UpdateCheckedCategoryNumber(CommonTreeView v)
        {
            if (v.Element is int && (int)v.Element < 0)
            {
                var count = 0;
                v.Items.Cast<CommonTreeView>().Where(c => c.IsChecked == true).ToList().ForEach(c =>
                {
                    if (c.Element is List<Element>)
                        count += ((List<Element>)c.Element).Count;
                });
                v.DisPlayNumber = count;
                v.Text = v.Text.Substring(0, v.Text.IndexOf('[')) + '[' + v.DisPlayNumber + ']';
                if (v.Parent is CommonTreeView)
                {
                    UpdateCheckedCategoryNumber((CommonTreeView)v.Parent);
                }
            }
        }

        /// <summary>
        /// For a level node, sums the DisPlayNumber of checked children whose Element is a negative
        /// int and shows it as "[n]". It does not recurse, because levels are the top tier.
        /// </summary>
        private void UpdateCheckedLevelNumber(CommonTreeView v)
        {
            if (v.Element is Level)
            {
                var count = 0;
                v.Items.Cast<CommonTreeView>().Where(c => c.IsChecked == true).ToList().ForEach(c =>
                {
                    if (c.Element is int && (int)c.Element < 0)
                    {
                        count += c.DisPlayNumber;
                    }
                });
                v.DisPlayNumber = count;
                v.Text = v.Text.Substring(0, v.Text.IndexOf('[')) + '[' + v.DisPlayNumber + ']';
            }
        }

        /// <summary>
        /// Counts children whose IsChecked is null (indeterminate, not false) and shows that count
        /// over the list total. Unlike the checked variant, it leaves DisPlayNumber unchanged.
        /// </summary>
        private void UpdateUnCheckedElementNumber(CommonTreeView v)
        {
            if (v.Element is List<Element>)
            {
                var elements = (List<Element>)v.Element;
                var count = 0;
                v.Items.Cast<CommonTreeView>().Where(c => !c.IsChecked.HasValue).ToList().ForEach(c =>
                {
                    if (c.Element is Element || c.Element is ElementId)
                        count++;
                });

                v.Text = v.Text.Substring(0, v.Text.IndexOf('[')) + '[' + count + '/' + elements.Count + ']';
                if (v.Parent is CommonTreeView)
                {
                    UpdateUnCheckedElementNumber((CommonTreeView)v.Parent);
                }
            }
        }
        /// <summary>
        /// Takes the count from the first child's label: the text between its first '[' and its
        /// last character, so "x [7]" gives "7". The first child must exist and its bracket must
        /// hold a plain integer, or Int32.Parse throws; a "2/5" label fails.
        /// </summary>
        private void UpdateUnCheckedCategoryNumber(CommonTreeView v)
        {
            if (v.Element is int && (int)v.Element < 0)
            {
                var length = ((CommonTreeView)v.Items[0]).Text.Length;
                var endIndex = ((CommonTreeView)v.Items[0]).Text.IndexOf('[') + 1;
                var countStr = ((CommonTreeView)v.Items[0]).Text.Substring(endIndex, length - endIndex - 1);
                v.DisPlayNumber = Int32.Parse(countStr);
                v.Text = v.Text.Substring(0, v.Text.IndexOf('[')) + '[' + v.DisPlayNumber + ']';
                if (v.Parent is CommonTreeView)
                {
                    UpdateUnCheckedCategoryNumber((CommonTreeView)v.Parent);
                }
            }
        }
        /// <summary>
        /// Only restores the label from the stored DisPlayNumber, without recounting.
        /// </summary>
        private void UpdateUnCheckedLevelNumber(CommonTreeView v)
        {
            if (v.Element is Level)
            {
                v.Text = v.Text.Substring(0, v.Text.IndexOf('[')) + '[' + v.DisPlayNumber + ']';
            }
        }
        private void chk_All_Checked(object sender, RoutedEventArgs e)
        {
            // Matches nodes whose Element is the int -4. chk_Res matches -3, and chk_None matches
            // any int of -2 or above. Non-int nodes never match.
            RadioBtnChecked(be => be.Element is int ? (int)be.Element == -4 : false, sender);
        }

        private void chk_Res_Checked(object sender, RoutedEventArgs e)
        {
            RadioBtnChecked(be => be.Element is int ? (int)be.Element == -3 : false, sender);
        }

        private void chk_None_Checked(object sender, RoutedEventArgs e)
        {
            RadioBtnChecked(be => be.Element is int ? (int)be.Element >= -2 : false, sender);
        }

        private void btn_OK_Click(object sender, RoutedEventArgs e)
        {
            selectedElement = GetCheckedElementID();
            this.Close();
        }

        private void btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
            // null tells the caller that the dialog was cancelled, as opposed to an empty
            // selection.
            this.selectedElement = null;
            this.Close();
        }

        private List<CommonTreeView> GetCheckedElementID()
        {
            // Only level nodes with IsChecked exactly true are returned. Partly checked levels
            // (null) are left out.
            return commonTreeViewList.Where(c => c.IsChecked == true).ToList();
        }
    }
}
