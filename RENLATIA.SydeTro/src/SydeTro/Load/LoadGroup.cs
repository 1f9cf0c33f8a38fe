/*
 * Groups load cases under a name and exposes them as the container's sub-elements. Add registers
 * each new case through the base STObject Initialize, sets its owner to this group and appends it.
 * Initialize() later re-binds the owner of every case already in the list, because serialization
 * leaves that owner unset. Add, Initialize and GetHashKey all need LoadCases to be non-null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.SydeTro.Load
{
    /// <summary>
    /// 荷载组
    /// </summary>
    [Serializable]
    public class LoadGroup : STObject, IElementContainer
    {
        private string _name;
        private ControledObservableCollection<LoadCase> _loadCases;

        public string Name { get { return _name; } set { _name = value; } }
        public ControledObservableCollection<LoadCase> LoadCases { get => _loadCases; set => _loadCases = value; }
        /// <summary>
        /// Yields nothing while the list is null, instead of throwing.
        /// </summary>
        IEnumerable<IElement> IElementContainer.SubElements {
            get
            {
                if (this._loadCases != null)
                {
                    foreach (var item in this._loadCases)
                    {
                        yield return item;
                    }
                }
            }
        }

        protected override string GetHashKey()
        {
            // Name "G1" with three cases gives "G1_3".
            return Name + "_" + LoadCases.Count;
        }
        private bool CheckIn(IList<LoadCase> p_lstobj, LoadCase p_obj, int p_int)
        {
            // Membership is decided only by the list's Contains, so by LoadCase equality.
            return p_lstobj.Contains(p_obj);
        }
        public void Add(params LoadCase[] items)
        {
            for (int i = 0; i < items.Length; i++)
            {

                LoadCase p_obj = items[i];
                // A case already in the list is skipped and is not re-initialized or given a new
                // owner, including a case added earlier in the same call.
                if (this.CheckIn(this.LoadCases, p_obj, -1))
                {
                    continue;
                }
                bool created;
                base.Initialize(p_obj, NodeIDEnum.NONE, false, out created);
                p_obj.Owner = this;
                this.LoadCases.Add(p_obj);
            }
        }
        public void Initialize()
        {
            try
            {
                foreach (var item in this._loadCases)
                {
                    item.Initialize(this);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
