/*
 * Base for named entries that also carry an index and a list of alias names.
 */
using System;
using System.Linq.Expressions;
using RENLATIA.SydeTro.Section;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.SydeTro.Section
{
    public class NameMap : NotifyPropertyChangedBase
    {
        private string _Name;

        private ControledObservableCollection<string> _AliasNames;

        /// <summary>
        /// 族名称
        /// </summary>
        public string Name
        {
            get { return this._Name; }
            set { this._Name = value; }
        }

        /// <summary>
        /// 索引
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 别名集合
        /// </summary>
        public ControledObservableCollection<string> AliasNames
        {
            get { return this._AliasNames; }
            set { this._AliasNames = value; }
        }

        /// <summary>
        /// A new map starts with Index 0, the placeholder name and an empty alias list, so Name is
        /// non-null and aliases can be added at once.
        /// </summary>
        public NameMap()
        {
            this.Index = 0;
            this.Name = "未命名";
            this.AliasNames = new ControledObservableCollection<string>();
        }
    }
}
