/*
 * A concrete beam component. Most of its setters follow one pattern: if the value is unchanged
 * they return; otherwise they store it and raise a property-change notification. Setting
 * IsXTAtStart or IsXTAtEnd to true also marks the matching connections in Direction.Connects as
 * IsXT. Setting either back to false clears only the beam's own flag; the connections stay marked.
 * IsSimpleTag also raises ChartChanged, so a redraw follows. IsLL is computed from InnerRebar each
 * time and never stored.
 */
using System;
using System.Windows;
using System.Xml;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Rebar.Accurate;

namespace RENLATIA.SydeTro.Specialized
{
    [Serializable]
    public class STComponentOfConcreteBeam : STComponentOfConcrete
    {
        private bool _isXTAtStart = false;

        private bool _isXTAtEnd = false;

        private bool _isHoopFullCompact;

        private bool _isSegmentCountVisible;

        private bool _isSimpleTag;

        /// <summary>
        /// 梁的走向与支座连接
        /// </summary>
        [XmlIgnore]
        public STDirection Direction { get; set; } = new STDirection();

        public bool IsXTAtStart
        {
            get
            {
                return this._isXTAtStart;
            }
            set
            {
                // The early exit keeps repeated assignments of the same value from raising
                // notifications or touching the connections.
                if (value != this._isXTAtStart)
                {
                    this._isXTAtStart = value;
                    if (value)
                    {
                        // Walks Connects backwards and flags every beam connection that has
                        // IsXYRelativity and whose Index equals Connects.Count - 1. For example,
                        // with 3 connects only those with Index 2 are flagged. The match is on the
                        // connection's Index, not on the loop position i.
                        for (int i = this.Direction.Connects.Count - 1; i >= 0; i--)
                        {
                            STDirectionConnect item = this.Direction.Connects[i];
                            if (item is STDirConnectOfConcreteBeam && item.IsXYRelativity && 
                                ((STDirConnectOfConcreteBeam)item).Index == this.Direction.Connects.Count - 1)
                            {
                                ((STDirConnectOfConcreteBeam)item).IsXT = true;
                            }
                        }
                    }
                    // Raised after the connections are updated, so handlers already see them
                    // flagged.
                    InvokePropertyChanged("IsXTAtStart");
                }
            }
        }

        public bool IsXTAtEnd
        {
            get
            {
                return this._isXTAtEnd;
            }
            set
            {
                if (value != this._isXTAtEnd)
                {
                    this._isXTAtEnd = value;
                    if (value)
                    {
                        // Same as IsXTAtStart but matches Index 0, so the end flag marks the first
                        // index while the start flag marks the last.
                        for (int i = 0; i < this.Direction.Connects.Count; i++)
                        {
                            STDirectionConnect item = this.Direction.Connects[i];
                            if (item is STDirConnectOfConcreteBeam && item.IsXYRelativity &&
                                ((STDirConnectOfConcreteBeam)item).Index == 0)
                            {
                                ((STDirConnectOfConcreteBeam)item).IsXT = true;
                            }
                        }
                    }
                    InvokePropertyChanged("IsXTAtEnd");
                }
            }
        }

        /// <summary>
        /// XmlAttribute serializes this as a SimpleTag attribute on the beam element rather than as
        /// a child element.
        /// </summary>
        [XmlAttribute("SimpleTag")]
        public bool IsSimpleTag

        {
            get
            {
                return this._isSimpleTag;
            }
            set
            {
                if (value != this._isSimpleTag)
                {
                    this._isSimpleTag = value;
                    InvokePropertyChanged("IsSimpleTag");
                    // The tag style changes the drawing, so ChartChanged listeners are told to
                    // redraw after the property notification.
                    base.ChartChangedEvent(this);
                }
            }
        }

        public bool IsHoopFullCompact
        {
            get
            {
                return _isHoopFullCompact;
            }
            set
            {
                if (_isHoopFullCompact != value)
                {
                    _isHoopFullCompact = value;
                    InvokePropertyChanged("IsHoopFullCompact");
                }
            }
        }

        public bool IsSegmentCountVisible
        {
            get
            {
                return _isSegmentCountVisible;
            }
            set
            {
                if (_isSegmentCountVisible != value)
                {
                    _isSegmentCountVisible = value;
                    InvokePropertyChanged("IsSegmentCountVisible");
                }
            }
        }


        /// <summary>
        /// Calls InnerRebar.Has for AStretchModelS on every read. It has no setter and raises no
        /// notification, so listeners are not told when the rebar content changes.
        /// </summary>
        public bool IsLL
        {
            get
            {
                return base.InnerRebar.Has<AStretchModelS>();
            }
        }

        /// <summary>
        /// Ignores p_obj and only raises a change notification for Name.
        /// </summary>
        private void NameChanged(object p_obj)
        {
            base.InvokePropertyChanged("Name");
        }

        /// <summary>
        /// Does the same as NameChanged: p_obj is ignored and Name is reported as changed.
        /// </summary>
        private void ProCHanged(object p_obj)
        {
            base.InvokePropertyChanged("Name");
        }
    }
}
