/*
 * A curve made of several LongBase parts held in one list. _Array gets or replaces the whole list
 * for serialization, Items yields the parts that are not null, and the indexer and Count work on
 * the raw list, nulls included. Length is the sum of the part lengths, while Start and End are
 * inherited and not taken from the parts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENLATIA.XcGeometry;
namespace RENLATIA.SydeTro.Longitudinal
{
    [Serializable]
    public class LongMuti: LongBase
    {
        private List<LongBase> _list = new List<LongBase>();

        protected List<LongBase> List
        {
            get { return this._list; }
        }
        public LongBase[] _Array
        {
            // The getter returns a new array, so changing that array leaves the list as it was.
            // Setting null just empties the list.
            get { return _list.ToArray(); }
            set
            {
                _list.Clear();
                if (value == null)
                    return;
                _list.AddRange(value);
            }
        }
        [System.ComponentModel.Browsable(false)]
        public virtual IEnumerable<LongBase> Items
        {
            // Null entries are skipped here but still counted by Count and reached through the
            // indexer.
            get { return this.List.Where(p=>p != null); }
        }

        public virtual LongBase this[int index]
        {
            get { return this.List[index]; }
        }

        public virtual int Count
        {
            get { return this.List.Count; }
        }

        public override double Length
        {
            get
            {
                // A null part adds 0 to the sum.
                return this.List.Sum(p => p != null ? p.Length : 0);
            }
        }

        public virtual void Clear()
        {
            List.Clear();
        }

        public virtual void Add(LongBase obj)
        {
            this.List.Add(obj);
        }

        public virtual void Remove(LongBase obj)
        {
            this.List.Remove(obj);
        }
    }
}
