using System.Collections.Generic;
using System.ComponentModel;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace RENLATIA.Rebar.UI.Model.DataModel
{
    #region 左边树节构件
    /// <summary>
    /// Tree node that groups rebars under a type name. Only IsSelected and IsExpanded notify the
    /// view.
    /// </summary>
    public class FamilyNode : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string info)//info为属性名
        {

            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));

        }
        #region 链表数据

        /// <summary>
        /// Tag, the names and the child list never notify. Set them before the node is bound, since
        /// later changes are not shown. They stay null after construction until assigned.
        /// </summary>
        public List<Autodesk.Revit.DB.Structure.Rebar> Tag { get; set; }

        /// <summary>
        /// 当前节点的类型名称
        /// </summary>
        public string NodeName { get; set; }

        /// <summary>
        /// 当前节点的类型父元素名称
        /// </summary>
        public string ParentNodeName { get; set; }


        /// <summary>
        /// 当前节点的子节点
        /// </summary>
        public List<FamilyNode> lstFamilyNodes { get; set; }

        /// <summary>
        /// The tree and the show/hide window name the node and its children so.
        /// </summary>
        public string Name { get => NodeName; set => NodeName = value; }

        public List<FamilyNode> Children { get => lstFamilyNodes; set => lstFamilyNodes = value; }

        public string Value { get; set; }

        public FamilyNode()
        {


        }


        #endregion
        private bool? isSelected = false;
        /// <summary>
        /// Nullable, so null is a third state besides true and false. Setting the same value
        /// returns early without notifying. A category node passes the value on to its children.
        /// </summary>
        public bool? IsSelected
        {
            set
            {
                if (lstFamilyNodes != null)
                {
                    foreach (FamilyNode node in lstFamilyNodes)
                    {
                        node.IsSelected = value;
                    }
                }
                if (this.isSelected == value)
                {
                    return;
                }
                this.isSelected = value;
                NotifyPropertyChanged("IsSelected");
            }
            get
            {
                return this.isSelected;
            }
        }

       
        /// <summary>
        /// 是否展开
        /// </summary>
        private bool _IsExpanded;
        /// <summary>
        /// Notifies only on an actual change, so repeated sets from the tree do not fire again.
        /// </summary>
        public bool IsExpanded
        {
            get { return _IsExpanded; }
            set
            {
                if (_IsExpanded != value)
                {
                    _IsExpanded = value;
                    NotifyPropertyChanged("IsExpanded");
                }
            }
        }

    }
    #endregion
}
