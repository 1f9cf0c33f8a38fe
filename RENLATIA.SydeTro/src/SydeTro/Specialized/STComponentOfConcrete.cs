/*
 * Base class for concrete components. It adds a lock flag, two combine-target IDs, an inner rebar
 * collection and a redraw event. Each ID is reachable in two ways: through a public property and
 * through an explicit ICombinCache member. Both ways read and write the same backing field.
 * InnerRebar is XmlIgnore, so XmlSerializer leaves it as the empty collection created by the
 * initializer.
 */
using RENLATIA.SydeTro.Rebar;

namespace RENLATIA.SydeTro.Specialized
{
    public abstract class STComponentOfConcrete : STComponent, ICombinCache
    {
        private bool _IsLocked = false;
        
        private string _CombinedComponentID;
        
        private string _SIDCombinToInRStorey;

        public bool IsLocked
        {
            get { return _IsLocked; }
            set { _IsLocked = value; }
        }

        public string CombinedComponentID
        {
            get { return _CombinedComponentID; }
            set { _CombinedComponentID = value; }
        }

        public string SIDCombinToInRStorey
        {
            get { return _SIDCombinToInRStorey; }
            set { _SIDCombinToInRStorey = value; }
        }

        /// <summary>
        /// Uses the same field as CombinedComponentID, but is reachable only through an
        /// ICombinCache reference.
        /// </summary>
        string ICombinCache.CombinToInStorey
        {
            get { return _CombinedComponentID; }
            set { _CombinedComponentID = value; }
        }

        /// <summary>
        /// Uses the same field as SIDCombinToInRStorey, through the interface.
        /// </summary>
        string ICombinCache.CombinToInRebarStorey
        {
            get { return _SIDCombinToInRStorey; }
            set { _SIDCombinToInRStorey = value; }
        }

        /// <summary>
        /// 构件内的配筋实体
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public AccurateCollection InnerRebar { get; set; } = new AccurateCollection();

        /// <summary>
        /// Raised when the drawing of the component has to be redone.
        /// </summary>
        public event System.Action<STComponent> ChartChanged;

        /// <summary>
        /// Derived classes raise ChartChanged through this method, because only the declaring class
        /// can invoke an event. The null-conditional call does nothing when no handler is attached.
        /// </summary>
        protected void ChartChangedEvent(STComponent component)
        {
            ChartChanged?.Invoke(component);
        }

        /// <summary>
        /// True only when p_obj is a concrete component and its SIDCombinToInRStorey string equals
        /// this object's SID.
        /// </summary>
        private bool CheckSID(STComponent p_obj)
        {
            return p_obj is STComponentOfConcrete && ((STComponentOfConcrete)p_obj).SIDCombinToInRStorey == SID;
        }
    }
}
