/*
 * Pile cap section that holds a thickness and a list of longitudinal reinforcement items of type
 * LongBase. SectionPropertyAttribute numbers the thickness 1, and the list carries no such
 * attribute. SectionType is Foundation.
 */
using System;
using System.Collections.Generic;
using RENLATIA.SydeTro.Longitudinal;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 桩基承台截面构造
    /// </summary>
    [Serializable]
    [SectionType("", 99999)]
    public class SectionPileCap:SectionBase
    {
        /// <summary>
        /// The thickness is stored as given, with no range check, and defaults to 0.
        /// </summary>
        private Double _dThinkness;/*厚度*/        
        [SectionPropertyAttribute(1, "厚度")]
        public Double Thinkness
        {
            get { return _dThinkness; }
            set
            {   
                _dThinkness = value; 
            }
        }

        /// <summary>
        /// The list starts null unless it is set. The getter returns the stored list itself, so a
        /// caller that adds to it changes this section's list.
        /// </summary>
        protected List<LongBase> _longList;
        /// <summary>
        /// 钢筋集合
        /// </summary>
        public List<LongBase> LongList
        {
            get { return _longList; }
            set 
            { 
                _longList = value; 
            }
        }

        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.Foundation;
            }
        }
    }
}
