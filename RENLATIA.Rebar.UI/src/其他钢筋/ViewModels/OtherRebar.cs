/*
 * Holds one bindable rebar row for the other-rebar dialogs. Every public setter stores its backing
 * field and then calls RaisePropertyChanged with the property name, so bound controls refresh on
 * each assignment, even when the value is unchanged. The dialogs use Id to match a row to its
 * label, IsSelected to find the row to copy, Length and RebarTextInfo as the copied values,
 * ReinforcedBarType to draw the shape, and BarCalculate's members as text box binding targets.
 */
using System;
using RENLATIA.Common.Revit.Model.Rebar.Implements;

namespace RENLATIA.Rebar.UI.其他钢筋.ViewModels
{
    [Serializable]
    public class OtherRebar : NotificationObject
    {
        /// <summary>
        /// 配筋计算
        /// </summary>
        private RebarCalculateViewModel _barCalculate;

        private string _reinforcedBarType;
        private int _count;
        private string _rebarTextInfo;
        private double _length;
        private bool _isSelected;
        /// <summary>
        /// 图元ID
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Element id of the host; GetCount passes it to RalvoZaCountInformation to look up the
        /// count collection.
        /// </summary>
        public int HostId { get; set; }
        /// <summary>
        /// 钢筋文字信息
        /// </summary>
        public string RebarTextInfo
        {
            get => _rebarTextInfo;
            set
            {
                _rebarTextInfo = value;
                RaisePropertyChanged(nameof(RebarTextInfo));
            }
        }
        /// <summary>
        /// 长度之和
        /// </summary>
        public double Length
        {
            get => _length;
            set
            {
                _length = value;
                RaisePropertyChanged(nameof(Length));
            }
        }

        /// <summary>
        /// 钢筋数量
        /// </summary>
        public int Count
        {
            get => _count;
            set
            {
                _count = value;
                RaisePropertyChanged(nameof(Count));
            }
        }
        /// <summary>
        /// 钢筋类型
        /// </summary>
        public string ReinforcedBarType
        {
            get => _reinforcedBarType;
            set
            {
                _reinforcedBarType = value;
                RaisePropertyChanged(nameof(ReinforcedBarType));
            }
        }

        /// <summary>
        /// 钢筋计算
        /// </summary>
        public RebarCalculateViewModel BarCalculate
        {
            get => _barCalculate;
            set
            {
                _barCalculate = value;
                RaisePropertyChanged(nameof(BarCalculate));
            }
        }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                _isSelected = value;
                RaisePropertyChanged(nameof(IsSelected));
            }
        }

        /// <summary>
        /// 获取数量
        /// </summary>
        /// <returns></returns>
        private int GetCount()
        {
            // Returns 0 when the lookup yields null. Otherwise it reads the Count of the first
            // group in the first element, so a non-null collection with no elements or no groups
            // throws on the out-of-range index instead of returning 0.
            var count = 0;
            var collection = RalvoZaCountInformation.GetRebarCountTaskCollection(HostId);
            if (collection == null)
                return count;
            var gCollection = collection.Elements[0].Collection[0];
            count = gCollection.Count;
            return count;
        }
    }
}
