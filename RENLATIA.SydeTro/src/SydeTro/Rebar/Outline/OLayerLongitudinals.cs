/*
 * Presents the groups of an OLayerCollection as one flat list, outer layer first. It keeps no copy
 * and walks the owner's Layers on every call, so changes made directly to the owner show at once.
 * Add creates a layer through the owner, Remove can drop an emptied layer, and Sort keeps each
 * layer's group count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace RENLATIA.SydeTro.Rebar.Outline
{
    /// <summary>
    /// 纵筋层集合的全部纵筋，从外层向内层排成一列；增删与排序都直接作用在各层上
    /// </summary>
    public class OLayerLongitudinals : IEnumerable<OLongitudinal>
    {
        private readonly OLayerCollection _owner;

        public OLayerLongitudinals(OLayerCollection owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// 纵筋组数(不是根数)
        /// </summary>
        public int Count => _owner.Layers.Sum(p => p.OLongs.Count);

        /// <summary>
        /// 从外层数起的第index组纵筋
        /// </summary>
        public OLongitudinal this[int index]
        {
            get
            {
                foreach (var layer in _owner.Layers)
                {
                    // For layers holding 2 and 3 groups, index 3 skips the first layer (3 - 2 = 1)
                    // and returns the second layer's group 1.
                    if (index < layer.OLongs.Count) return layer.OLongs[index];
                    index -= layer.OLongs.Count;
                }
                throw new ArgumentOutOfRangeException(nameof(index));
            }
        }

        /// <summary>
        /// 添加一组纵筋，作为新的一层
        /// </summary>
        public void Add(OLongitudinal olong)
        {
            _owner.AddLayer(olong);
        }

        /// <summary>
        /// 逐组添加，每组一层
        /// </summary>
        public void AddRange(IEnumerable<OLongitudinal> olongs)
        {
            // Copying first means that passing this collection, or a query over it, never
            // enumerates Layers while Add is changing them.
            foreach (var olong in olongs.ToList())
                Add(olong);
        }

        /// <summary>
        /// 从所在层移去一组纵筋；该层空了就移去该层
        /// </summary>
        public bool Remove(OLongitudinal olong)
        {
            foreach (var layer in _owner.Layers)
            {
                if (!layer.OLongs.Remove(olong)) continue;
                // A layer's SValue is cleared whenever its groups change, both here and in Sort.
                layer.SValue = null;
                // Removing from Layers inside the foreach is only possible because the method
                // returns straight away and the loop never resumes.
                if (layer.OLongs.Count == 0) _owner.Layers.Remove(layer);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 排序：各层的组数不变，排好的纵筋从外层依次填回
        /// </summary>
        public void Sort(Comparison<OLongitudinal> comparison)
        {
            var sorted = this.ToList();
            sorted.Sort(comparison);
            // The sorted groups are dealt back in order; for layers of 2 and 1 groups and sorted
            // [a, b, c], the first layer gets a, b and the second gets c.
            int i = 0;
            foreach (var layer in _owner.Layers)
            {
                for (int j = 0; j < layer.OLongs.Count; j++)
                    layer.OLongs[j] = sorted[i++];
                layer.SValue = null;
            }
        }

        public IEnumerator<OLongitudinal> GetEnumerator()
        {
            return _owner.Layers.SelectMany(p => p.OLongs).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
