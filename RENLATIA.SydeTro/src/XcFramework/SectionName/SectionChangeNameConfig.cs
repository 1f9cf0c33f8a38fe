/*
 * Turns a section object into a display name using a tree of XML-mapped rules, and holds the
 * switches that steer section conversion. SectionNameConfig is reached through a static helper and
 * holds SectionNameType entries. Each type matches sections by runtime type name and owns
 * SectionNameChildType entries, which in turn own SectionNameParam entries. A lookup goes from
 * config to type (by type name), then to child (by a reflected property value, or the fallback
 * child flagged IsTypeForNotExist), then to param (by exact SectionString). Owner back-references
 * are not stored in the XML, so the collection setters and the config's two hooks relink them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using RENLATIA.SydeTro.Utils;
using RENLATIA.SydeTro.Section;
using System.Xml.Serialization;

namespace RENLATIA.XcFramework.SectionName
{
    /// <summary>
    /// Four independent conversion switches. Each setter stores the value and then reports the
    /// change under the property's own name as a string, so renaming a property means changing that
    /// string too.
    /// </summary>
    public class SectionConvertConfig : SydeTro.Utils.NotifyPropertyChangedBase
    {
        private bool _IsReplaceNameForSection;
        private bool _IsSectionTypeConvert;
        private bool _SteelReinforcedConcreteSectionOnleLeaveSteel;
        private bool _FrameToWB;

        public bool IsReplaceNameForSection
        {
            get { return _IsReplaceNameForSection; }
            set
            {
                _IsReplaceNameForSection = value;
                NotifyPropertyChanged("IsReplaceNameForSection");
            }
        }

        public bool IsSectionTypeConvert
        {
            get { return _IsSectionTypeConvert; }
            set
            {
                _IsSectionTypeConvert = value;
                NotifyPropertyChanged("IsSectionTypeConvert");
            }
        }

        public bool SteelReinforcedConcreteSectionOnleLeaveSteel
        {
            get { return _SteelReinforcedConcreteSectionOnleLeaveSteel; }
            set
            {
                _SteelReinforcedConcreteSectionOnleLeaveSteel = value;
                NotifyPropertyChanged("SteelReinforcedConcreteSectionOnleLeaveSteel");
            }
        }
        public bool FrameToWB
        {
            get { return _FrameToWB; }
            set
            {
                _FrameToWB = value;
                NotifyPropertyChanged("FrameToWB");
            }
        }

    }

    /// <summary>
    /// One branch under a SectionNameType. Types holds the text a reflected section property must
    /// equal for this child to be chosen, and SectionParms holds the candidate names. Nothing here
    /// reads the NameRule strings; they are only stored attributes.
    /// </summary>
    public class SectionNameChildType
    {
        private ControledObservableCollection<SectionNameParam> _ControledObservableCollection;
        /// <summary>
        /// XmlIgnore keeps this back-reference out of the XML, so after loading it is restored by
        /// the parent's collection setter or by SectionNameConfig's hooks.
        /// </summary>
        [XmlIgnore]
        public SectionNameType Owner { get; set; }

        [XmlAttribute]
        public string Types { get; set; }
        [XmlAttribute]
        public string ChildType { get; set; }
        [XmlAttribute]
        public string NameRule { get; set; }
        [XmlAttribute]
        public string NameRuleForRevit { get; set; }
        [XmlAttribute]
        public string NameRuleForTekla { get; set; }
        [XmlAttribute]
        public string NameRuleForPdms { get; set; }
        [XmlAttribute]
        public string NameRuleForAbd { get; set; }
        /// <summary>
        /// 是否为未知构件
        /// </summary>
        [XmlAttribute]
        public bool IsTypeForNotExist { get; set; }
        public ControledObservableCollection<SectionNameParam> SectionParms
        {
            get { return _ControledObservableCollection; }
            set
            {
                _ControledObservableCollection = value;
                // Assigning a collection also makes this child the owner of its entries, so a null
                // value throws here instead of being stored.
                for (int i = 0; i < value.Count; i++) SetOwner(value, value[i], i);
            }
        }

        /// <summary>
        /// Points one param back at this child, so code holding a param can reach its child type
        /// through Owner.
        /// </summary>
        private bool SetOwner(IList<SectionNameParam> p_obj, SectionNameParam p_SectionNameParam, int p_int)
        {
            p_SectionNameParam.Owner = this;
            return false;
        }
    }

    /// <summary>
    /// Root of the naming rules, read from the relative path in strPath.
    /// </summary>
    public class SectionNameConfig : XcFramework.Utils.IConfigObject
    {
        private ControledObservableCollection<SectionNameType> _SectionTypes;
        static XcFramework.Utils.ConfigHelper<SectionNameConfig> _ConfigHelper;
        static string strPath = "SectionName\\SectionNameConfig.config";
        public ControledObservableCollection<SectionNameType> SectionTypes
        {
            get
            {
                return _SectionTypes;
            }
            set
            {
                _SectionTypes = value;
            }
        }

        public static SectionNameConfig Instance
        {
            get
            {
                // Reads through the static helper, made from strPath on first use.
                if (_ConfigHelper == null) _ConfigHelper = new XcFramework.Utils.ConfigHelper<SectionNameConfig>(strPath);
                return _ConfigHelper.Config;
            }
        }
        /// <summary>
        /// Returns the first entry whose &amp;&amp;-separated Types list holds the section's full
        /// runtime type name, or null for a null section or no match. Config order decides which
        /// entry wins when several list the same name.
        /// </summary>
        public SectionNameType Find(SectionBase sect)
        {
            if (sect==null)
            {
                return null;
            }

            foreach (var item in SectionTypes)
            {
                if (item.Contain(sect.GetType().ToString()))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Both hooks set each child type's Owner to its parent, because Owner is not stored in the
        /// XML; either hook leaves the whole tree linked.
        /// </summary>
        void XcFramework.Utils.IConfigObject.InitialzeAsDefault()
        {
            foreach (var item in this.SectionTypes)
            {
                foreach (var item2 in item.SectionChildTypes)
                {
                    item2.Owner = item;
                }
            }
        }

        void XcFramework.Utils.IConfigObject.OnLoaded()
        {
            foreach (var item in this.SectionTypes)
            {
                foreach (var item2 in item.SectionChildTypes)
                {
                    item2.Owner = item;
                }
            }
        }
    }

    public class SectionNameParam
    {
        private List<double> lstParam;
        private Dictionary<String, String> dic;
        private String strName;
        /// <summary>
        /// 所属
        /// </summary>
        [XmlIgnore]
        public SectionNameChildType Owner { get; set; }

        [XmlAttribute]
        public string Name { get; set; }
        [XmlAttribute]
        public string Param { get; set; }


        public SectionNameParam()
        {

        }

        /// <summary>
        /// strName is a private override for GetName, separate from the serialized Name property;
        /// when it is set, Param is never parsed for the name.
        /// </summary>
        public SectionNameParam(string strName, string strParam)
        {
            this.strName = strName;
            Param = strParam;
        }

        public List<double> GetParams()
        {
            if (lstParam != null)
            {
                return lstParam;
            }

            dic = GetNameDictionary();
            return dic.Keys.Select(item => Convert.ToDouble(item)).OrderBy(item => item).ToList();
        }

        private Dictionary<string, string> GetNameDictionary()
        {
            if (dic != null)
            {
                return dic;
            }

            string[] strArr = Param.Split(new string[] { "&&" }, StringSplitOptions.RemoveEmptyEntries);
            dic = new Dictionary<string, string>();
            for (int i = 0; i < strArr.Length; i++)
            {
                string strTemp = strArr[i].Split(new string[] { "@@" }, StringSplitOptions.RemoveEmptyEntries)[0];
                if (!dic.Keys.Contains(strTemp))
                {
                    dic.Add(strTemp, strArr[i].Split(new string[] { "@@" }, StringSplitOptions.RemoveEmptyEntries)[1]);
                }
            }

            return dic;
        }

        public string GetName()
        {
            if (strName != null)
            {
                return strName;
            }
            dic = GetNameDictionary();
            return dic[dic.Keys.OrderBy(item => Convert.ToDouble(item)).ToList()[0]].ToString();

        }
    }

    /// <summary>
    /// Matches sections by type name and picks a child for them. Types lists full type names
    /// separated by &amp;&amp;. PropertyName names the section property whose value selects a
    /// child. MustExistPropertyName holds fallback property/value pairs.
    /// </summary>
    public class SectionNameType
    {
        private ControledObservableCollection<SectionNameChildType> _SectionChildTypes;
        [XmlAttribute]
        public string Types
        {
            get;
            set;
        }
        [XmlAttribute]
        public string PropertyName
        {
            get;
            set;
        }
        [XmlAttribute]
        public string MustExistPropertyName
        {
            get;
            set;
        }

        public ControledObservableCollection<SectionNameChildType> SectionChildTypes
        {
            get { return _SectionChildTypes; }
            set
            {
                // Assigning the list also makes this type the owner of each child, so a null list
                // throws here.
                _SectionChildTypes = value;
                for (int i = 0; i < value.Count; i++) SetOwner(value, value[i], i);
            }
        }

        private bool SetOwner(IList<SectionNameChildType> p_obj, SectionNameChildType p_SectionNameChildType, int p_int)
        {
            p_SectionNameChildType.Owner = this;
            return false;
        }

        /// <summary>
        /// Exact, case-sensitive match against the &amp;&amp;-split Types list: with Types
        /// "A.Beam&amp;&amp;A.Column", "A.Beam" matches but "Beam" does not.
        /// </summary>
        public bool Contain(string strType)
        {
            string[] strs = Types.Split(new string[] { "&&" }, StringSplitOptions.RemoveEmptyEntries);
            return strs.Contains(strType);
        }

        /// <summary>
        /// First looks for a public property named PropertyName on the section's runtime type. If
        /// one exists, the result comes only from that property: its value as text (null becomes
        /// "") picks the first child with equal Types, then that child's first param whose whole
        /// Param equals sect.SectionString.
        /// </summary>
        public SectionNameParam Find(SectionBase sect)
        {
            foreach (var item in sect.GetType().GetProperties())
            {
                if (PropertyName == item.Name)
                {
                    // If no child type has this property value, there is no match and null is
                    // returned.
                    return SectionChildTypes.Where(p_temp => p_temp.Types == item.GetValue(sect, null) + "").FirstOrDefault()?.SectionParms.Where(p_sectionParam => p_sectionParam.Param == sect.SectionString).FirstOrDefault();
                }
            }
            // This fallback is reached only when the section has no property named PropertyName.
            // It is written as "Prop**&&Value;;;Prop2**&&Value2", and each pair needs both parts.
            // The first pair whose property text equals its value selects the child flagged
            // IsTypeForNotExist. Pairs that don't match, or that name a property the section
            // lacks, are passed over.
            if (MustExistPropertyName != null && MustExistPropertyName != "")
            {
                string[] strArr = MustExistPropertyName.Split(new string[] { ";;;" }, StringSplitOptions.RemoveEmptyEntries);

                int iCount = strArr.Count();
                for (int i = 0; i < iCount; i++)
                {
                    string strPropertyName = strArr[i].Split(new string[] { "**&&" }, StringSplitOptions.RemoveEmptyEntries)[0];
                    string strValue = strArr[i].Split(new string[] { "**&&" }, StringSplitOptions.RemoveEmptyEntries)[1];
                    foreach (var item in sect.GetType().GetProperties())
                    {
                        if (strPropertyName == item.Name)
                        {
                            if (strValue == item.GetValue(sect, null)+"")
                            {
                                // Without a child type flagged IsTypeForNotExist there is no
                                // match and null is returned.
                                return SectionChildTypes.Where(p_temp => p_temp.IsTypeForNotExist == true).FirstOrDefault()?.SectionParms.Where(p_sectionParam => p_sectionParam.Param == sect.SectionString).FirstOrDefault();

                            }

                        }
                    }
                }

            }
            return null;
        }

        /// <summary>
        /// Returns the first child flagged IsTypeForNotExist, or null if there is none.
        /// </summary>
        public SectionNameChildType GetTypeForNotExist(SectionBase sect)
        {
            return SectionChildTypes.Where(p_temp => p_temp.IsTypeForNotExist == true).FirstOrDefault();
        }
    }
}
