/*
 * Describes one property of a registered section type: its name and aliases, its unit, its
 * reflected PropertyInfo, its sort position and whether it is required. Only Name and Names are
 * serialized. Setting Name replaces Names with a one-element array, so aliases must be assigned
 * after Name.
 */
using System.Reflection;
using System.Xml.Serialization;

namespace RENLATIA.SydeTro.Section.Factory
{
    public class SectionProperty
    {
        private string _Name;

        /// <summary>
        /// 属性别名，Json为主，XCKJ为辅
        /// </summary>
        public string[] Names { get; set; }

        /// <summary>
        /// 属性名称，必填字段
        /// </summary>
        public string Name {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
                Names = new string[] { value };
            }
        }

        /// <summary>
        /// 属性值单位
        /// </summary>
        [XmlIgnore]
        public PropertyUnit PropertyUnit { get; set; }

        /// <summary>
        /// 属性反射
        /// </summary>
        [XmlIgnore]
        public PropertyInfo RefProperty { get; set; }

        /// <summary>
        /// 排序索引
        /// </summary>
        /// <remarks>由小到大进行排列，默认为-1标识未赋值，按进表顺序排序</remarks>
        [XmlIgnore]
        public int SortIndex { get; set; }

        /// <summary>
        /// 是否需要验证，如果是必须的，则分析时统一验证
        /// </summary>
        [XmlIgnore]
        public bool IsNecessary { get; set; }
        public override bool Equals(object obj)
        {
            var info = obj as SectionProperty;

            // Only Name is compared, so two entries with different units or sort indexes are equal
            // if their names match.
            return info != null && this.Name == info.Name;
        }

        public override int GetHashCode()
        {
            // Name must be set before hashing, or this throws NullReferenceException.
            return this.Name.GetHashCode();
        }
    }
}
