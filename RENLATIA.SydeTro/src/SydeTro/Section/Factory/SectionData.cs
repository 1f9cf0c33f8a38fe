/*
 * Describes one registered section type: its property list, variable properties, aliases, type
 * name, category index and CLR type. Reorganize gives every property with a negative SortIndex a
 * value after the largest assigned one, then reorders the list in place by SortIndex. Equality and
 * hashing use only Index, TypeName and SectionType, so two entries that differ only in their
 * properties compare equal.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Xml.Serialization;

namespace RENLATIA.SydeTro.Section.Factory
{
    public class SectionData
    {

        private List<SectionProperty> _Props;

        [XmlIgnore]
        public IList<SectionProperty> Props
        {
            get
            {
                if (_Props == null)
                {
                    _Props = new List<SectionProperty>();
                }
                return _Props;
            }
        }


        /// <summary>
        /// A cached delegate to Sort, shared by every Reorganize call.
        /// </summary>
        private static Comparison<SectionProperty> sortProperty = Sort;

        private List<SectionProperty> _VariableProps;

        [XmlIgnore]
        public IList<SectionProperty> VariableProps
        {
            get
            {
                if (_VariableProps == null)
                {
                    _VariableProps = new List<SectionProperty>();
                }
                return _VariableProps;
            }
        }

        public string[] Alias { get; set; }


        public string TypeName { get; set; }

        public int Index { get; set; }

        /// <summary>
        ///  创建排序，如果指定了排序则优先
        /// </summary>
        public void Reorganize()
        {
            //计算所有属性数量
            var total = 0;
            foreach (var p_prop in Props)
            {
                if (p_prop.SortIndex > total)
                {
                    total = p_prop.SortIndex;
                }
            }
            // Example: sort indexes 1, -1, 3, -1 give a maximum of 3, so total is 4 and the two
            // unset entries become 4 and 5 in list order. If every index is negative, total is 1
            // and numbering starts there.
            total++;

            //设置自动排序
            var index = 0;
            var offset = 0;
            while (index < Props.Count)
            {
                var p_prop = Props[index];
                // index does not advance here. The next pass sees the new non-negative value and
                // moves on, so each unset entry is visited twice.
                if (p_prop.SortIndex < 0)
                {
                    p_prop.SortIndex = total + offset;
                    offset++;
                }
                else
                {
                    index++;
                }
            }

            //重新确认顺序
            var ret = Props.ToArray();
            // Array.Sort is not stable, so properties that share a SortIndex may change their
            // relative order.
            Array.Sort(ret, sortProperty);
            for (int i = 0; i < ret.Length; i++)
            {
                // Writes back into the same list object, so callers already holding Props see the
                // new order.
                _Props[i] = ret[i];
            }
        }
        public System.Type SectionType { get; set; }

        public override string ToString()
        {
            // Throws if Alias is null or empty.
            return Alias.First();
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj)) return true;
            if (ReferenceEquals(null, obj)) return false;
            if (obj.GetType() != this.GetType()) return false;
            var other = (SectionData)obj;
            return Index == other.Index && TypeName == other.TypeName && SectionType == other.SectionType;
        }

        public override int GetHashCode()
        {
            // The anonymous type hashes the same three fields that Equals compares, so equal
            // entries hash alike.
            return new { Index, TypeName, SectionType }.GetHashCode();
        }

        /// <summary>
        /// SortIndex排序
        /// </summary>
        private static int Sort(SectionProperty x, SectionProperty y)
        {
            return x.SortIndex.CompareTo(y.SortIndex);
        }
    }
}
