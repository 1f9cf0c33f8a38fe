/*
 * Backs the main rebar view: Rebarinfos holds the rows being edited, and AllRebardatas holds the
 * full set that Save writes back, with rows matched by Id. The three commands open the shape set,
 * open ElementWindow or save. Opening ElementWindow rebuilds its node tree and element list from
 * the database on every call, so each opening starts from the stored state.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using RENLATIA;
using RENLATIA.Common;
using RENLATIA.Rebar.UI;

namespace RENLATIA.Rebar.UI
{
    public class RebarMainViewModel : NotificationObject
    {
        private ObservableCollection<RebarinfoViewModel> _rebarinfos;
        public DelegateCommand SaveCommand { get; set; }
        public DelegateCommand OpenElemWindowCommand { get; set; }
        public DelegateCommand OpenRebarShapeWindowCommand { get; set; }
        public List<RebarinfoViewModel> AllRebardatas { get; set; }
        private ObservableCollection<ElementInfo> _elemList;
        private ObservableCollection<PropertyNodeItem> _nodeItemList;
        public ObservableCollection<RebarinfoViewModel> Rebarinfos
        {
            get => _rebarinfos;
            set
            {
                _rebarinfos = value;
                RaisePropertyChanged(nameof(Rebarinfos));
            }
        }

        /// <summary>
        /// The selected tree node: the element that 添加钢筋 adds its bar rows to, and the Tag of the
        /// canvas whose labels TextBox_TextChanged fills.
        /// </summary>
        public System.Guid Id { get; set; }

        /// <summary>
        /// Unlike Rebarinfos, setting these raises no change notification.
        /// </summary>
        public ObservableCollection<ElementInfo> ElemList { get => _elemList; set => _elemList = value; }
        public ObservableCollection<PropertyNodeItem> NodeItemList { get => _nodeItemList; set => _nodeItemList = value; }

        public RebarMainViewModel()
        {
            SaveCommand = new DelegateCommand(SaveCommandExecute);
            OpenElemWindowCommand = new DelegateCommand(OpenElemWindowCommandExecute);
            OpenRebarShapeWindowCommand = new DelegateCommand(OpenRebarShapeWindowCommandExecute);
        }
        
        /// <summary>
        /// Opens the shape set (钢筋形状集), the library's shapes, as the shape labels do.
        /// </summary>
        private void OpenRebarShapeWindowCommandExecute(object parameter)
        {
            RebarShapeWindow rebarShape = new RebarShapeWindow();
            rebarShape.Title = "钢筋形状集";
            rebarShape.TxtTitleShow.Text = "钢筋形状集";
            rebarShape.ShowDialog();
        }

        /// <summary>
        /// Builds one tree node per PropertyInfo row, each with children for the rows whose
        /// ParentId is its Id; every row, child or not, also becomes a node in the top-level list.
        /// The children are copied into ChildrenItems and Children is then cleared, so each node
        /// starts with an empty Children list. Only element rows with IsReserve true are loaded.
        /// </summary>
        private void OpenElemWindowCommandExecute(object parameter)
        {
            ElementWindow rw = new ElementWindow();
            rw.NodeItemList = new List<PropertyNodeItem>();
            rw.ElemList = new List<ElementInfo>();

            List<PropertyInfo> parentnodes = DBSugar._db.Queryable<PropertyInfo>().ToList();
            foreach (var item in parentnodes)
            {
                PropertyNodeItem nodeitem = new PropertyNodeItem();
                nodeitem.Name = item.PropertyName;
                nodeitem.Id = item.Id;
                nodeitem.ParentId = item.ParentId;
                List<PropertyInfo> childrenNodes = parentnodes.Where(p => p.ParentId == nodeitem.Id).ToList();
                foreach (var childnode in childrenNodes)
                {
                    PropertyNodeItem node = new PropertyNodeItem();
                    node.Name = childnode.PropertyName;
                    node.Id = childnode.Id;
                    nodeitem.Children.Add(node);
                }
                nodeitem.ChildrenItems = nodeitem.Children.ToList();
                nodeitem.Children.Clear();
                rw.NodeItemList.Add(nodeitem);
            }


            List<ElementInfo> allElementInfo = DBSugar._db.Queryable<ElementInfo>().Where(p=>p.IsReserve==true).ToList();
            rw.ElemList.AddRange(allElementInfo);

            rw.ShowDialog();
        }

        /// <summary>
        /// 把修改的数据集保存
        /// </summary>
        /// <param name="parameter"></param>
        private void SaveCommandExecute(object parameter)
        {
            // The message is shown whatever count Save returns.
            Save();
            MessageBox.Show("修改成功！");
        }

        /// <summary>
        /// Copies the edited rows into the full set and writes that back as the library's RebarInfo
        /// rows; returns the rows changed.
        /// </summary>
        public int Save()
        {
            // Each edited row's name, type, category and lap category are copied onto the full
            // set's row with the same Id. Edited rows without a match change nothing, and other
            // fields are not copied.
            foreach (var item in Rebarinfos)
            {
                foreach (var rebar in AllRebardatas)
                {
                    if (rebar.Id == item.Id)
                    {
                        rebar.RebarName = item.RebarName;
                        rebar.RebarType = item.RebarType;
                        rebar.RebarCategory = item.RebarCategory;
                        rebar.LapCategory = item.LapCategory;
                    }
                }
            }
            // The whole AllRebardatas list is written back as RebarInfo rows in one call, including
            // rows that were not edited.
            return DBSugar._db.Updateable(AllRebardatas.Select(a => a.ToRebarInfo()).ToList()).ExecuteCommand();
        }

    }
}
