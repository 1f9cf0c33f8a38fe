/*
 * Carries one section as a set of named values: a name, type and sub-type strings, a category, and
 * a list of Property entries. Setting Type looks the name up in SectionFactory.DicNameToData and
 * copies that entry's Index into Category, so the registry must already hold the name. Add with a
 * single name returns the existing entry rather than adding a duplicate. Add with a name array
 * always appends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.SydeTro.Section.Factory
{
    public class SectionDataInfo
    {
        public SectionDataInfo()
        {
        }

        /// <summary>
        /// 构建分析属性XCKJ
        /// </summary>
        public SectionDataInfo(string strRENLATIA)
        {

        }

        /// <summary>
        /// 构建分析属性Json
        /// </summary>
        public SectionDataInfo(Dictionary<string, string> dic)
        {
        }

        public string Name { get; set; }

        private string _Type;
        public Category Category { get; set; }

        public string Type
        {
            get { return _Type; }
            set
            {
                _Type = value;
                // An unregistered name throws KeyNotFoundException and a null value throws
                // ArgumentNullException. Category becomes the enum member whose number equals the
                // entry's Index, so this overwrites any Category assigned earlier.
                Category = (Category)SectionFactory.DicNameToData[value].Index;
            }
        }

        public string SType { get; set; }

        public bool IsVariable { get; private set; }

        private List<Property> _Properties;

        public List<Property> Properties
        {
            get
            {
                if (_Properties == null)
                {
                    _Properties = new List<Property>();
                }
                return _Properties;
            }
        }


        public Property Find(string strName)
        {
            if (string.IsNullOrWhiteSpace(strName)) return null;
            if (_Properties == null) return null;
            // Returns the first entry whose Name matches exactly, including case. Aliases held in
            // Names are not searched.
            foreach (var p_prop in from t in _Properties where t.Name == strName select t)
            {
                return p_prop;
            }
            return null;
        }

        public Property Add(string strName, object value)
        {
            // For a duplicate name, the existing entry is returned and the new value is dropped.
            var exp = Find(strName);
            if (exp != null) return exp;
            var p_prop = new Property(strName, value);
            if (_Properties == null)
            {
                _Properties = new List<Property>();
            }
            _Properties.Add(p_prop);
            return p_prop;
        }

        public Property Add(string[] strNames, object value)
        {
            // There is no duplicate check on this path. The first element becomes Name, so an
            // empty array throws in the Property constructor.
            var p_prop = new Property(strNames, value);
            if (_Properties == null)
            {
                _Properties = new List<Property>();
            }
            _Properties.Add(p_prop);
            return p_prop;
        }
        public class Property
        {

            /// <summary>
            /// 别名
            /// </summary>
            public string[] Names { get; set; }

            /// <summary>
            /// 属性名称，必填字段
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// 属性值
            /// </summary>
            public object Value { get; set; }

            public Property()
            {

            }

            public Property(string strName, object value)
            {
                SetName(strName);
                Value = value;
            }

            public Property(string[] names, object value)
            {
                // names[0] must exist. Names keeps a reference to the caller's array, so later
                // changes to that array show through.
                Name = names[0];
                Names = names;
                Value = value;
            }

            public void SetName(string strName)
            {
                // A name that is null, empty or only whitespace is rejected. A valid name replaces
                // any earlier aliases with itself alone.
                if (string.IsNullOrWhiteSpace(strName))
                {
                    throw new ArgumentNullException("strName");
                }
                Name = strName;
                Names = new string[] { strName };
            }
        }
    }
}
