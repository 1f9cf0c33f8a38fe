/*
 * Holds one rebar row for binding, with the backing-field properties other than BarCalculate going
 * through SetProperty. ToRebarInfo gives the storage row that RebarMainViewModel.Save writes back.
 * The two weight methods compute values for Weight and SumWeight; those two properties are not
 * updated by themselves.
 */
using System;
using System.Collections.Generic;
using RENLATIA.Common.Utility;

namespace RENLATIA.Rebar.UI
{
    [Serializable]
    public class RebarinfoViewModel : NotificationObject
    {
        private string _rebarName;
        private string _diameter;
        private string _grade;
        private double? _length;
        private int? _count;
        private string _rebarCategory;
        private string _lapCategory;
        private string _rebarType;
        private int _orderNum;
        private double _weight;
        private double _sumWeight;
        private RebarCalculateViewModel _barCalculate;

        public Guid Id { get; set; }

        public Guid ElemId { get; set; }

        public string RebarName { get => _rebarName; set => SetProperty(ref _rebarName, value); }
        public string Diameter { get => _diameter; set => SetProperty(ref _diameter, value); }
        public string Grade { get => _grade; set => SetProperty(ref _grade, value); }
        public double? Length { get => _length; set => SetProperty(ref _length, value); }
        public int? Count { get => _count; set => SetProperty(ref _count, value); }
        public double Weight { get => _weight; set => SetProperty(ref _weight, value); }
        public double SumWeight { get => _sumWeight; set => SetProperty(ref _sumWeight, value); }
        public string RebarCategory { get => _rebarCategory; set => SetProperty(ref _rebarCategory, value); }
        public string LapCategory { get => _lapCategory; set => SetProperty(ref _lapCategory, value); }
        public string RebarType { get => _rebarType; set => SetProperty(ref _rebarType, value); }
        public int OrderNum { get => _orderNum; set => SetProperty(ref _orderNum, value); }
        /// <summary>
        /// Set without going through SetProperty, unlike the properties above it.
        /// </summary>
        public RebarCalculateViewModel BarCalculate { get => _barCalculate; set => _barCalculate = value; }

        /// <summary>
        /// The element type of the row's element; the tree shows the canvases of its selected type.
        /// </summary>
        public string ElemType { get; set; }

        public string ShapeFile { get; set; }

        public string LabShapeNum { get; set; }

        public List<RebarParameter> ParameterList { get; set; }

        /// <summary>
        /// The stored row of this view: the properties of the same names (the bar calculation,
        /// of another type, is left out).
        /// </summary>
        public RebarInfo ToRebarInfo()
        {
            return AutoMapperHelper.CopyMapper<RebarInfo>(this);
        }
        /// <summary>
        /// Asks BarCalculate for the weight at this row's Length, which may be null. BarCalculate
        /// must be set first.
        /// </summary>
        public double GetWeight()
        {
            return this.BarCalculate.GetWeight(Length);
        }

        /// <summary>
        /// Multiplies the stored Weight by Count rather than calling GetWeight: Weight 2.5 with
        /// Count 4 gives 10, and a null Count gives 0.
        /// </summary>
        public double GetSumWeight()
        {
            return Weight * (Count ?? 0);
        }
    }
}
