/*
 * Structural component record holding a number, a stored type, a name split into six segments, a
 * list of child names and a collection of segments. The six name setters feed one composite Name:
 * each assignment goes through SetProperty, and only when that reports a change is a change
 * notification raised for Name. Children is created in the constructor, whereas Segments is built
 * lazily on first read and kept out of binary, XML and SOAP serialization, so a deserialized
 * component starts with no segments. XmlInclude registers the wall, concrete beam and concrete
 * column components for polymorphic XML serialization.
 */
using System;
using System.Collections.Generic;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Beam;
using RENLATIA.SydeTro.Brace;
using RENLATIA.SydeTro.Column;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Longitudinal;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Section;
using RENLATIA.SydeTro.Specialized;
using RENLATIA.SydeTro.Utils;
using RENLATIA.SydeTro.Wall;

namespace RENLATIA.SydeTro
{
    /// <summary>
    /// 构件类
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlInclude(typeof(STWallComponent))]
    [System.Xml.Serialization.XmlInclude(typeof(STComponentOfConcreteBeam))]
    [System.Xml.Serialization.XmlInclude(typeof(STComponentOfConcreteColumn))]
    public class STComponent : STObject, IComponent
    {
        /// <summary>
        /// 构件号
        /// </summary>
        public int Number
        {
            // Number is a plain stored value with no change notification, unlike the name
            // segments.
            get => _number;
            set => _number = value;
        }
        /// <summary>
        /// _name0 to _name5 are the segments that Name joins in order with no separator; a null
        /// segment counts as empty, so Name0 "KL" and Name2 "12" with the rest null give "KL12".
        /// </summary>
        private string _name0;

        private string _name1;

        private string _name2;

        private string _name3;
        private string _name4;
        private string _name5;
        private int _number;
        /// <summary>
        /// 构件类型
        /// </summary>
        public STType STType
        {
            // STType is stored freely and is distinct from the StType override below, which always
            // returns the same value.
            get => _type;
            set => _type = value;
        }

        private STType _type;

        /// <summary>
        /// NonSerialized keeps segments out of binary and SOAP formatter output, and the Segments
        /// property carries XmlIgnore, so this field is null after deserialization until Segments
        /// is read.
        /// </summary>
        [NonSerialized] private ControledObservableCollection<STSegment> _Segments;
        /// <summary>
        /// 标高类型
        /// </summary>
        public virtual Category Category => throw new ApplicationException();
        /// <summary>
        /// 当前构件用钢情况
        /// </summary>
        public Material.MaterialBase Material => throw new ApplicationException();
        /// <summary>
        /// 是否为梁 k/L
        /// </summary>
        public bool IsKL => throw new ApplicationException();
        /// <summary>
        /// 非柱 L/Z/GL
        /// </summary>
        public bool IsNotCL => throw new ApplicationException();
        /// <summary>
        /// 显示名称
        /// </summary>
        public virtual string Name => string.Concat(_name0, _name1, _name2, _name3, _name4, _name5);
        /// <summary>
        /// 构件名称段0
        /// </summary>
        public string Name0
        {
            get => _name0;
            set
            {
                // Name1 to Name5 follow the same pattern: Name is notified only when SetProperty
                // returns true, so assigning an unchanged value raises nothing.
                if (SetProperty(ref _name0, value))
                    m_mthPropertyChanged(value);
            }
        }
        /// <summary>
        /// 构件名称段1
        /// </summary>
        public string Name1
        {
            get => _name1;
            set
            {
                if (SetProperty(ref _name1, value))
                    m_mthPropertyChanged(value);
            }
        }
        /// <summary>
        /// 构件名称段2
        /// </summary>
        public string Name2
        {
            get => _name2;
            set
            {
                if (SetProperty(ref _name2, value))
                    m_mthPropertyChanged(value);
            }
        }
        /// <summary>
        /// 构件名称段3
        /// </summary>
        public string Name3
        {
            get => _name3;
            set
            {
                if (SetProperty(ref _name3, value))
                    m_mthPropertyChanged(value);
            }
        }
        /// <summary>
        /// 构件名称段4
        /// </summary>
        public string Name4
        {
            get => _name4;
            set
            {
                if (SetProperty(ref _name4, value))
                    m_mthPropertyChanged(value);
            }
        }
        /// <summary>
        /// 构件名称段5
        /// </summary>
        public string Name5
        {
            get => _name5;
            set
            {
                if (SetProperty(ref _name5, value))
                    m_mthPropertyChanged(value);
            }
        }

        /// <summary>
        /// Child component names as text, e.g. "KZ1+10"; the setter accepts any collection, null
        /// included, and replaces the one made in the constructor.
        /// </summary>
        private ControledObservableCollection<string> _children;
        /// <summary>
        /// 下级构件名称Item1="KZ1+10"
        /// </summary>
        public ControledObservableCollection<string> Children
        {
            get => _children;
            set => _children = value;
        }
        // 段集合
        /// <summary>
        /// 段集合
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        public ControledObservableCollection<STSegment> Segments => _Segments ?? (_Segments = new ControledObservableCollection<STSegment>());
        /// <summary>
        /// 初始化构件中可用变化的数据
        /// </summary>
        /// <param name="type"></param>
        /// <param name="andAllSegment"></param>
        public bool STTypeInitialze(STType type, bool andAllSegment = true)
        {
            throw new ApplicationException();
        }
        /// <summary>
        /// Parameterless constructor, which XmlSerializer requires to create instances of this type
        /// and the included subclasses.
        /// </summary>
        /// <summary>
        /// 构件
        /// </summary>
        public override STType StType
        {
            // Returns Component for every instance of this class, whatever the STType property
            // holds.
            get { return STType.Component; }
        }

        /// <summary>
        /// Parameterless constructor, needed by XmlSerializer to create this type and its included
        /// subclasses.
        /// </summary>
        public STComponent()
        {
            // Children is created eagerly so a new component never starts with a null list;
            // Segments relies on its lazy getter instead.
            _children = new ControledObservableCollection<string>();
        }

        //是否更变过
        [NonSerialized] private bool blnUpdated;
        public void UpdateSegments()
        {
            throw new ApplicationException();
        }

        public void UpdateSegmentsOwner()
        {
            throw new ApplicationException();
        }

        protected virtual bool SegmentAdding(IList<STSegment> collection, STSegment seg, int index)
        {
            throw new ApplicationException();
        }

        protected virtual bool SegmentRemoving(IList<STSegment> collection, STSegment seg)
        {
            throw new ApplicationException();
        }

        protected virtual bool SegmentReplace(IList<STSegment> collection, STSegment newSeg, int replaceAt)
        {
            throw new ApplicationException();
        }

        protected virtual bool SegmentClearing(IList<STSegment> collection)
        {
            throw new ApplicationException();
        }

        protected virtual bool SegmentCategoryCheck(STSegment segToAdding)
        {
            throw new ApplicationException();
        }
        //同步时调用
        protected override bool OnSynchronizing(SynchronizeObject obj, SynchronizeObject.SyncMode mode)
        {
            throw new ApplicationException();
        }


        /// <summary>
        /// Ignores its argument and always raises the notification for Name, the joined display
        /// name, rather than for the segment that changed.
        /// </summary>
        private void m_mthPropertyChanged(object p_obj)
        {
            InvokePropertyChanged("Name");
        }
        /// <summary>
        /// 更新段名称
        /// </summary>
        public void UpdateSegmentsName()
        {
            throw new ApplicationException();
        }
    }
}
