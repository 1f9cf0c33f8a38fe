/*
 * Models a parameterized section whose shape is given by a width, a height and a list of named
 * numeric parameters. The parameter list feeds the specification text, the property name list and
 * the border routine, while the width and height feed the Width and Height overrides. Params
 * starts unset, so it must be assigned before GetBorder or GetPropertyNames enumerate it. The area
 * and border results themselves come from SectionBase.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using RENLATIA.SydeTro.Utils;
using RENLATIA.XcGeometry;
using System.Linq;

namespace RENLATIA.SydeTro.Section
{
    [Serializable]
    [SectionType("参数")]
    [CategoryAt(Category.Common, Category.Mullion)]
    public class SectionParam : SectionBase
    {
        /// <summary>
        /// A name/value pair stored as XML attributes. Its text form, for example "a_2.5", is also
        /// the source of its hash code, so pairs with the same name and value hash alike.
        /// </summary>
        public class Param
        {
            [System.Xml.Serialization.XmlAttribute]
            public string Name { get; set; }
            [System.Xml.Serialization.XmlAttribute]
            public double Value { get; set; }
            public override string ToString()
            {
                return Name + "_" + Value;
            }
            public override int GetHashCode()
            {
                return ToString().GetHashCode();
            }
        }
        private double _width, _height;
        private ControledObservableCollection<Param> _params;
        private string _SectionCategory;
        public string SectionCategory { get => _SectionCategory; set => _SectionCategory = value; }
        public override XcSectionType SectionType => XcSectionType.Parameterize;
        /// <summary>
        /// 参数化宽
        /// </summary>
        [SectionPropertyAttribute(0, "宽")]
        public double RWidth { get; set; }
        /// <summary>
        /// 参数化高
        /// </summary>
        [SectionPropertyAttribute(1, "高")]
        public double RHeight { get; set; }
        public override double Height => RHeight;
        public override double Width => RWidth;

        /// <summary>
        /// Joins each parameter's text with semicolons. Parameters a=1 and b=2 give "参数{a_1;b_2}".
        /// </summary>
        public override string Specification => "参数{" + string.Join(";",
                                                         Params.Select(a => a.ToString())) + "}";

        public override string ShortSpecification => "参数";
        public ControledObservableCollection<Param> Params
        {
            get =>_params;
            set {
                _params = value;
            }
        }
        public override double GetArea(int bpt = 0)
        {
            return base.GetArea(bpt);
        }
        /// <summary>
        /// Copies the parameters into p_obj, then works through them until at most two remain. The
        /// returned border comes from SectionBase alone; both working lists are local.
        /// </summary>
        public override IList<GePoint3d[]> GetBorder()
        {
            var p_obj = new List<Param>();
            var min = 0;
            var max = 0;
            var p_all = new List<Param>(_params);
            foreach (var item1 in _params)
            {
                p_obj.Add(item1);
            }

            // Each round scans max downward from the last index and min downward below it, taking
            // the first pair that Judge accepts. The new name joins text with the number 100, so
            // with four entries in p_all it is "3100". The new value is the sum of the pair's
            // values.
            while (p_obj.Count > 2)
            {
                var found = false;
                for (max = p_obj.Count - 1; max > 0; max--)
                {
                    for (min = max - 1; min >= 0; min--)
                    {
                        if (found = Judge(p_obj, p_obj[min], max)) break;
                    }
                    if (found) break;
                }

                // The new entry goes into a local working list at the index found in the copy, so
                // positions in the two lists diverge after the first insertion.
                p_all.Insert(max, new Param
                {
                    Name = (p_all.Count - 1).ToString() + 100,
                    Value = p_obj[min].Value + p_obj[max].Value
                });
                // Dropping the entry at max shrinks p_obj by one each round, which is what ends
                // the loop.
                p_obj.RemoveAt(max);
            }
            return base.GetBorder();
        }

        /// <summary>
        /// Decrements A_2 first, then walks the integers below it down to just above twice A_1's
        /// value. It returns false as soon as any parameter value equals one of them. With
        /// A_1.Value 1 and A_2 5 it checks 4 and 3, so true means neither value occurs.
        /// </summary>
        bool Judge(IList<Param> p_obj , Param A_1 , int A_2)
        {
            while (--A_2 > A_1.Value + A_1.Value)
                if (p_obj.Any(obj => obj.Value == A_2))
                    return false;
            return true;
        }
        /// <summary>
        /// The section type lookup matters only in whether it throws: a throw prints the message to
        /// debug output and yields false. Otherwise the answer depends only on whether SectionParam
        /// carries a BindingXcPropertyAttribute whose property type is double, not on strType.
        /// </summary>
        public static bool Container(Category strType)
        {
            try
            {
                SydeTroHelper.SydeTroTypeHelper.GetXcSectionTypeFromType(strType);
                return typeof(SectionParam).GetCustomAttributes(typeof(BindingXcPropertyAttribute), false).Any(a => (a as BindingXcPropertyAttribute).SydeTroPropType == typeof(double));
            }
            catch (Exception ex)
            {
                Debug.Print(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Appends a new pair. The result of PropertyNameAttribute.Support for this section and
        /// name is passed as the collection's second Add argument.
        /// </summary>
        public void AddParam(string strName, double dValue)
        {
            Params.Add(new Param()
            {
                Name = strName,
                Value = dValue
            }, PropertyNameAttribute.Support(this, strName));
        }
        /// <summary>
        /// Extends the base names with each parameter's "Name_Value" text, in list order.
        /// </summary>
        public override IList<string> GetPropertyNames()
        {
            IList<string> strNameList = base.GetPropertyNames();
            foreach (var item1 in _params)
                strNameList.Add(item1.ToString());
            return strNameList;
        }

    }
}
