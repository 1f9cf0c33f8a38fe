using System;
using System.Globalization;
using System.Windows.Data;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.UI.Utils
{
    /// <summary>
    /// A cell of the beam hooping grid: the member of the row (XcBeamHoopingRebarInfo) that the
    /// column's parameter names.
    /// </summary>
    public class DgvTemplateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is XcBeamHoopingRebarInfo row))
            {
                return null;
            }
            switch (parameter as string)
            {
                case "branch_id":
                    return row.Id;
                case "beam_name_mark":
                    return row.BeamNo;
                case "beam_before_hoping_qty":
                    return row.OpeningNum;
                case "beam_middle_hoping_qty":
                    return row.Num;
                case "beam_after_hoping_qty":
                    return row.SuspensionNum;
                case "hp_desc_new":
                    return row.HoopingInfo;
                default:
                    return null;
            }
        }

        /// <summary>
        /// The cells bind the row itself, which leaves the binding no member to write an edit to.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
