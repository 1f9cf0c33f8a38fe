/*
 * Tubular pile section with a diameter and a wall thickness, numbered 2 and 3. Both are stored
 * without checks, so a wall thickness of half the diameter or more is accepted. The class does not
 * override Height or Width, and SectionType reports Pile.
 */
using System;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 管桩
    /// </summary>
    [Serializable]
    [SectionType("管桩")]
    public class SectionPileTube:SectionPileBase
    {
        private Double _diameter;
        /// <summary>
        /// 圆桩直径
        /// </summary>
        [SectionPropertyAttribute(2, "桩直径")]
        public Double Diameter
        {
            get { return _diameter; }
            set 
            { 
                _diameter = value; 
            }
        }

        private Double _thinkness;
        /// <summary>
        /// 壁厚
        /// </summary>
        [SectionPropertyAttribute(3, "壁厚")]
        public Double Thinkness
        {
            get { return _thinkness; }
            set 
            { 
                _thinkness = value; 
            }
        }

        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.Pile;
            }
        }  
        
    }
}
