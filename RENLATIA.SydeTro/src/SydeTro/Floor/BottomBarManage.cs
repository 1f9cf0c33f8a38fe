/*
 * BottomBar keeps four shared bar settings (BotX, BotY, DTopX, DTopY) in step with the rebar input
 * of the slabs in Floors, in both directions. When a bar raises a Count or DiameterIndex change,
 * its handler copies the bar into the matching bar of each floor's RebarInput. When a floor raises
 * RebarChanged for RebarInput, SetValue copies that floor's four bars into these ones. Floors is
 * not serialized, so InitFloors builds it, with the subscriptions tied to adding and removing
 * floors, both in the constructor and after deserialization. BottomCross, FloorBarInfomation and
 * FloorBarManage group bottom bars and slab ids for serialization.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;

namespace RENLATIA.SydeTro.Floor
{
    [Serializable]
    public class BottomBar : Utils.NotifyPropertyChangedBase
    {
        private bool _isDoubleFabric;

        public int Index { get; set; }
        public Rebar.Outline.OCHoop BotX { get; private set; }

        public Rebar.Outline.OCHoop BotY { get; private set; }

        /// <summary>
        /// Raises only when the value really changes. The empty property name is the usual
        /// INotifyPropertyChanged signal that every property may have changed.
        /// </summary>
        public bool IsDoubleFabric { get => _isDoubleFabric;
            set
            {
                if (_isDoubleFabric != value)
                {
                    _isDoubleFabric = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(""));
                }
            }
        }

        public Rebar.Outline.OCHoop DTopX { get; private set; }

        public Rebar.Outline.OCHoop DTopY { get; private set; }

        /// <summary>
        /// Floors are not serialized and the field is created again after deserialization, so they
        /// have to be added again after deserialization.
        /// </summary>
        [NonSerialized]
        private ObservableCollection<STFloorC> _Floors;

        /// <summary>
        /// Read-only. InitFloors replaces the whole collection, so a reference held from before
        /// deserialization no longer points at the live list.
        /// </summary>
        public ObservableCollection<STFloorC> Floors { get => _Floors;  }

        /// <summary>
        /// 总的钢筋 面积
        /// </summary>
        public double Area { get => (BotX._Gets().FirstOrDefault()?.ToSectionArea() ?? 0) * (BotX.GetValueCount() + BotY.GetValueCount()) * 2; }

        /// <summary>
        /// Sums the LLong of every floor, converted by IntValue. An empty Floors gives 0. Nothing
        /// here watches floor lengths, so observers only hear of a new value through UpdateFloorH.
        /// </summary>
        public int FloorH { get => Floors.Sum(s => s.LLong.IntValue()); }

        public BottomBar()
        {
            BotX = new Rebar.Outline.OCHoop("BotX");
            BotY = new Rebar.Outline.OCHoop("BotY");
            DTopX = new Rebar.Outline.OCHoop("DTopX");
            DTopY = new Rebar.Outline.OCHoop("DTopY");
            // Count and DiameterIndex edits on each bar reach the floors only through these
            // handlers, so they must be attached before any floor is added.
            BotX.PropertyChanged += BotX_PropertyChanged;
            BotY.PropertyChanged += BotY_PropertyChanged;
            DTopX.PropertyChanged += DTopX_PropertyChanged;
            DTopY.PropertyChanged += DTopY_PropertyChanged;

            // Handlers on the bars are attached above, and also when a change named after that bar
            // is raised.
            PropertyChanged += (sender, args) =>
            {
                switch (args.PropertyName)
                {
                    case "BotX":
                        BotX.PropertyChanged += BotX_PropertyChanged;
                        break;
                    case "BotY":
                        BotY.PropertyChanged += BotY_PropertyChanged;
                        break;
                    case "DTopX":
                        DTopX.PropertyChanged += DTopX_PropertyChanged;
                        break;
                    case "DTopY":
                        DTopY.PropertyChanged += DTopY_PropertyChanged;
                        break;
                    default:
                        break;
                }
            };

            // Runs last, so Floors exists before any code can add a floor and trigger the
            // subscription logic.
            InitFloors();
        }

        [System.Runtime.Serialization.OnDeserialized]
        private void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            // Removing before adding leaves exactly one subscription per handler, because removing
            // a handler that was never attached does nothing. This holds whatever state the bars
            // were restored in.
            BotX.PropertyChanged -= BotX_PropertyChanged;
            BotX.PropertyChanged += BotX_PropertyChanged;
            BotY.PropertyChanged -= BotY_PropertyChanged;
            BotY.PropertyChanged += BotY_PropertyChanged;
            DTopX.PropertyChanged -= DTopX_PropertyChanged;
            DTopX.PropertyChanged += DTopX_PropertyChanged;
            DTopY.PropertyChanged -= DTopY_PropertyChanged;
            DTopY.PropertyChanged += DTopY_PropertyChanged;
            // The rebuilt Floors starts empty, so floors must be added again for the two-way
            // syncing to work.
            InitFloors();
        }

        private void InitFloors()
        {
            _Floors = new ObservableCollection<STFloorC>();
            _Floors.CollectionChanged += (sender, args) =>
            {
                // Add subscribes SetValue to each new floor's RebarChanged and Remove unsubscribes
                // each old one. Replace does both. Other actions, such as Move or Reset, leave
                // subscriptions as they are.
                switch (args.Action)
                {
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                        foreach (var floor in args.NewItems )
                        {
                            (floor as STFloorC).RebarChanged += SetValue;
                        }
                        break;
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                        foreach (var floor in args.OldItems)
                        {
                            (floor as STFloorC).RebarChanged -= SetValue;
                        }
                        break;
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
                        foreach (var floor in args.NewItems)
                        {
                            (floor as STFloorC).RebarChanged += SetValue;
                        }
                        foreach (var floor in args.OldItems)
                        {
                            (floor as STFloorC).RebarChanged -= SetValue;
                        }
                        break;
                    default:
                        break;
                }
            };
        }

        /// <summary>
        /// Lets a caller pull a floor's rebar input into the bars directly, as if that floor had
        /// raised RebarChanged. The floor must have a non-null RebarInput, since all four of its
        /// bars are read.
        /// </summary>
        public void SetValue(STFloorC floor)
        {
            SetValue(floor, new PropertyChangedEventArgs(Rebar.RebarNotifyProperty.RebarInput));
        }

        private void SetValue(object sender, PropertyChangedEventArgs e)
        {
            // Only a RebarInput notification acts. The four bars are then overwritten from the
            // sender's input in the order BotX, BotY, DTopX, DTopY.
            switch (e.PropertyName)
            {
                case Rebar.RebarNotifyProperty.RebarInput:
                    BotX.SetValue((sender as STFloorC).RebarInput.BotX);
                    BotY.SetValue((sender as STFloorC).RebarInput.BotY);
                    DTopX.SetValue((sender as STFloorC).RebarInput.DTopX);
                    DTopY.SetValue((sender as STFloorC).RebarInput.DTopY);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Floors raise nothing when their length changes, so callers invoke this after changing
        /// LLong to refresh bindings on FloorH.
        /// </summary>
        public void UpdateFloorH() { OnPropertyChanged(new PropertyChangedEventArgs(nameof(FloorH))); }

        private void DTopY_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // Count and DiameterIndex changes push the whole DTopY bar into every floor's
                // RebarInput.DTopY. For example, with two floors, changing the count updates both
                // of them. Other property names are ignored.
                case Rebar.Outline.OCHoop.Count:
                case Rebar.Outline.OCHoop.DiameterIndex:
                    foreach (var floor in Floors)
                    {
                        floor.RebarInput.DTopY.SetValue(DTopY);
                    }
                    break;
                default:
                    break;
            }
        }

        private void DTopX_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case Rebar.Outline.OCHoop.Count:
                case Rebar.Outline.OCHoop.DiameterIndex:
                    foreach (var floor in Floors)
                    {
                        floor.RebarInput.DTopX.SetValue(DTopX);
                    }
                    break;
                default:
                    break;
            }
        }

        private void BotY_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case Rebar.Outline.OCHoop.Count:
                case Rebar.Outline.OCHoop.DiameterIndex:
                    foreach (var floor in Floors)
                    {
                        floor.RebarInput.BotY.SetValue(BotY);
                    }
                    break;
                default:
                    break;
            }
        }
        private void BotX_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // Same rule as the other three handlers: a Count or DiameterIndex change on BotX
                // is written into each floor's RebarInput.BotX, and nothing else is propagated.
                case Rebar.Outline.OCHoop.Count:
                case Rebar.Outline.OCHoop.DiameterIndex:
                    foreach (var floor in Floors)
                    {
                        floor.RebarInput.BotX.SetValue(BotX);
                    }
                    break;
                default:
                    break;
            }
        }

        public override string ToString()
        {
            // Joins the four bars' own string forms with single spaces.
            return BotX + " " + BotY + " " + DTopX + " " + DTopY;
        }
    }
    /// <summary>
    /// Only FloorIds is serialized. Floors, BottomBar and OffsetZ are skipped, so after
    /// deserialization they must be rebuilt from the ids by other code.
    /// </summary>
    [Serializable]
    public class BottomCross
    {
        [NonSerialized]
        private List<STFloorC> _Floors;
        private List<string> _floorIds;
        [NonSerialized]
        public BottomBar BottomBar;
        [NonSerialized]
        public string OffsetZ;

        public List<string> FloorIds { get => _floorIds; set => _floorIds = value; }


        public List<STFloorC> Floors
        {
            get
            {
                // Created on first read, so a deserialized instance, whose field is null, still
                // returns an empty list rather than null.
                return _Floors ?? (_Floors = new List<STFloorC>());
            }
        }
    }

    /// <summary>
    /// Groups the bottom bars and bottom crosses under one StdNumber. Both collections can be null
    /// until they are assigned.
    /// </summary>
    [Serializable]
    public class FloorBarInfomation
    {
        public string StdNumber { get; set; }

        public System.Collections.ObjectModel.ObservableCollection<BottomBar> BottomBars {get;set; }
        public List<BottomCross > BottomCrosses {get;set;}
    }

    /// <summary>
    /// Top-level holder of the per-StdNumber groups. Infomations starts as null.
    /// </summary>
    [Serializable]
    public class FloorBarManage
    {
        public List<FloorBarInfomation> Infomations { get; set; }
    }
}
