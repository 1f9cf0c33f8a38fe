/*
 * Holds one node of a bindable tree: a name, a directory name, a node flag, a child collection, a
 * parent link and a selection flag. Each property setter stores the value and then raises
 * PropertyChanged with that property's name, so a bound view refreshes. None of the constructors
 * creates Children, so it stays null until a caller assigns a collection.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace RENLATIA.Rebar.UI.节点手算.Models
{
    public class TreeMode : INotifyPropertyChanged
    {
        private string name;
        private string directoyName;
        private bool isNode;
        private ObservableCollection<TreeMode> children;
        private TreeMode parent;
        /// <summary>
        /// This field is public, so writing it directly skips the IsSelected setter and raises no
        /// change notification.
        /// </summary>
        public bool isSelected;

        /// <summary>
        /// Leaves Parent, DirectoryName and Children null and IsNode false.
        /// </summary>
        public TreeMode(string name)
        {
            this.Name = name;
        }
        /// <summary>
        /// Sets only the back-link to the parent and does not add this node to the parent's
        /// Children.
        /// </summary>
        public TreeMode(string name, TreeMode parent)
        {
            this.Name = name;
            this.Parent = parent;
        }
        public TreeMode(string name, TreeMode parent, string directory, bool isNode)
        {
            this.Name = name;
            this.Parent = parent;
            this.DirectoryName = directory;
            this.IsNode = isNode;

        }
        public string Name
        {
            get => name;
            set
            {
                name = value;
                OnPropertyChanged("Name");
            }
        }
        public string DirectoryName
        {
            get => directoyName;
            set
            {
                directoyName = value;
                OnPropertyChanged("DirectoryName");
            }
        }
        public bool IsNode
        {
            get => isNode;
            set
            {
                isNode = value;
                OnPropertyChanged("IsNode");
            }
        }
        /// <summary>
        /// Assigning a new collection raises a notification here, while adding or removing items is
        /// reported by the collection itself.
        /// </summary>
        public ObservableCollection<TreeMode> Children
        {
            get => children;
            set
            {
                children = value;
                OnPropertyChanged("Children");
            }
        }
        public TreeMode Parent
        {
            get => parent;
            set
            {
                parent = value;
                OnPropertyChanged("Parent");
            }
        }
        public bool IsSelected
        {
            get => isSelected;
            set
            {
                isSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null-conditional call makes raising with no subscribers do nothing.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

    }
}
