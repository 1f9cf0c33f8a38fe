/*
 * Shared concrete settings for the plate, beam and column setting types hold a concrete grade, a
 * stored cover and a JL rebar diameter, and derive the effective cover BPT. The XmlInclude
 * attributes let XmlSerializer write and read the three derived types when they are handled
 * through this base type. Changing either the grade or the stored cover also raises a notification
 * for BPT, because BPT is computed from both and has no setter of its own.
 */
using System;
using System.Xml.Serialization;
using RENLATIA.SydeTro;
using RENLATIA.SydeTro.Material;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.XcFramework.STConfig
{
    [Serializable]
    [XmlInclude(typeof(STPlate))]
    [XmlInclude(typeof(STBeam))]
    [XmlInclude(typeof(STColumnConf))]
    public class STConfigBase : NotifyPropertyChangedBase
    {
        /// <summary>
        /// This field is protected so derived setting types can read the stored cover directly. A
        /// value of 0 or below means BPT uses the category default.
        /// </summary>
        protected int _betomProtectionThickness;
        protected ConcreteLevel _betomLevel;
        private int _jlRebarDiameter;

        public ConcreteLevel BetomLevel
        {
            get
            { return _betomLevel; }
            set
            {
                _betomLevel = value;
                NotifyOfPropertyChange(nameof(BetomLevel));
                // Without this second notification, a bound view would keep showing the old
                // effective cover after the grade changes.
                NotifyOfPropertyChange(nameof(BPT));
            }
        }

        public int BetomProtectionThickness
        {
            get
            {
                return _betomProtectionThickness;
            }
            set
            {
                _betomProtectionThickness = value;
                NotifyOfPropertyChange(nameof(BetomProtectionThickness));
                NotifyOfPropertyChange(nameof(BPT));
            }
        }

        /// <summary>
        /// Read-only effective cover. It uses the stored value if positive, otherwise the default
        /// for the settings' own category (beam, column, else slab), e.g. C30 with 0 stored gives
        /// 15 on slab settings, 25 on beam settings and 30 on column settings.
        /// </summary>
        public int BPT
        {
            get
            {
                return _betomProtectionThickness > 0 ? _betomProtectionThickness : GetDefaultBPT(this is STBeam ? Category.Beam : this is STColumnConf ? Category.Column : Category.Floor, BetomLevel);
            }
        }

        public int JLRebarDiameter
        {
            get
            {
                return _jlRebarDiameter;
            }
            set
            {
                _jlRebarDiameter = value;
                NotifyOfPropertyChange(nameof(JLRebarDiameter));
            }
        }

        /// <summary>
        /// Picks a cover by category and by whether the grade is at or above C25 in the enum's
        /// order: slab gives 15 or 20, beam 25 or 30, and column 30 either way. For example, Beam
        /// with C20 gives 30. Any category other than these three leaves bpt at 0.
        /// </summary>
        public int GetDefaultBPT(Category category,ConcreteLevel level)
        {
            int bpt = 0;
            if (category == Category.Floor)
            {
                if (level >= ConcreteLevel.C25)
                {
                    bpt = 15;
                }
                else
                {
                    bpt = 20;
                }
            }
            else if (category == Category.Beam)
            {
                if (level >= ConcreteLevel.C25)
                {
                    bpt = 25;
                }
                else
                {
                    bpt = 30;
                }
            }
            else if (category == Category.Column)
            {
                if (level >= ConcreteLevel.C25)
                {
                    bpt = 30;
                }
                else
                {
                    bpt = 30;
                }
            }
            return bpt;
        }
    }
}
