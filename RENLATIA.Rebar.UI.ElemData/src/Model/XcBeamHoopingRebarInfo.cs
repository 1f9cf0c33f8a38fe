/*
 * Holds one row of beam stirrup data. The constructor copies a beam's id, number, stirrup text,
 * element and level, and splits the stirrup text into diameter, spacing and leg count.
 * XcCoveredLine collects covered lengths, with the range-line length first. XcHoopingElem pairs an
 * element with its number name, and SetParamValue writes named parameters onto that element
 * according to each parameter's storage type.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit;

namespace RENLATIA.Rebar.UI.ElemData.Model
{
    public class XcBeamHoopingRebarInfo : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Leaves the defaults in place: Leg 2, Num and Id 0, CoveredLine empty, and strings and
        /// references null.
        /// </summary>
        public XcBeamHoopingRebarInfo()
        {
        }

        /// <summary>
        /// 一根梁的箍筋行
        /// </summary>
        public XcBeamHoopingRebarInfo(XcUIBaseBeam beam) : this(beam, 1)
        {
        }

        /// <summary>
        /// 同组 count 根梁的箍筋行，以 beam 为代表：其图元、编号、箍筋及箍筋文字给出的直径、间距、肢数，箍筋数为 count，范围线长度为第一个覆盖长度
        /// </summary>
        public XcBeamHoopingRebarInfo(XcUIBaseBeam beam, int count)
        {
            Id = beam.ElemId;
            BeamNo = beam.NumberName;
            HoopingInfo = beam.Stirrup;
            // Parsing runs only for text that contains @. Otherwise Note and Space stay null and
            // Leg stays 2.
            if (HoopingInfo?.Contains("@") == true)
            {
                // 直径、间距按钢筋文字读出，肢数为括号中的数（如 C8@100/200(2)），没有括号时仍为 2
                var geo = RalvoZaStrUtilitys.GetRebarGeo(HoopingInfo);
                Note = geo.Diameter.ToString();
                Space = geo.Spacing.ToString();
                // Takes the first parenthesised digit run, so "C8@100/200(4)" gives Leg 4.
                var leg = Regex.Match(HoopingInfo, @"\((\d+)\)");
                if (leg.Success) Leg = int.Parse(leg.Groups[1].Value);
            }
            // The single-beam constructor passes 1 here.
            Num = count;
            SourceElem = beam._elem;
            ElementLevel = beam.ElementLevel;
            // When the beam has no element, BeamHooping is null, so callers must check it before
            // writing parameters.
            BeamHooping = beam._elem == null ? null : new XcHoopingElem(beam._elem, beam.NumberName);
            // Without a range line, CoveredLine stays empty.
            if (beam.CoveredRangeLine != null) CoveredLine.Add(beam.CoveredRangeLine.Length);
        }

        /// <summary>
        /// 箍筋参数所在的图元（梁）
        /// </summary>
        public XcHoopingElem BeamHooping { get; set; }

        /// <summary>
        /// 梁所在的标高
        /// </summary>
        public Level ElementLevel { get; set; }

        /// <summary>
        /// 梁图元
        /// </summary>
        public Element SourceElem { get; set; }

        /// <summary>
        /// 箍筋覆盖的长度，第一个为范围线长度
        /// </summary>
        public XcCoveredLine CoveredLine { get; } = new XcCoveredLine();

        /// <summary>
        /// 箍筋数量（Rebar_Qua）
        /// </summary>
        public int Num { get; set; }

        /// <summary>
        /// 箍筋直径（RebarBarDiameter）
        /// </summary>
        public string Note { get; set; }

        /// <summary>
        /// 箍筋间距（RebarBarSpace）
        /// </summary>
        public string Space { get; set; }

        /// <summary>
        /// 箍筋肢数（Rebar_Leg_Quan）
        /// </summary>
        public int Leg { get; set; } = 2;

        /// <summary>
        /// 洞口处的覆盖长度
        /// </summary>
        public double OpeningNum { get; set; }

        /// <summary>
        /// 吊筋数
        /// </summary>
        public double SuspensionNum { get; set; }

        /// <summary>
        /// 箍筋图元的侧面钢筋参数所在图元：即该图元本身
        /// </summary>
        public XcHoopingElem GetSideBar(XcHoopingElem hooping, string numberName) => hooping;

        public int Id { get; set; }
        public string Header { get; set; }
        [DisplayName("梁编号")]
        public string BeamNo { get; set; }

        private string _hooping;
        [DisplayName("箍筋")]
        public string HoopingInfo
        {
            get { return _hooping; }
            set
            {
                // The setter raises PropertyChanged even when the new text equals the old one.
                this._hooping = value;
                this.NotifyPropertyChanged("HoopingInfo");

            }
        }

        /// <summary>
        /// 发生属性值修改事件 //这是使用接口的方式
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(string info)
        {

            if (PropertyChanged != null)
            {
                //触发PropertyChanged事件
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }

    /// <summary>
    /// 箍筋覆盖长度的集合
    /// </summary>
    public class XcCoveredLine : List<double>
    {
        /// <summary>
        /// 清空
        /// </summary>
        public void Reset() => Clear();
    }

    /// <summary>
    /// 带箍筋参数的图元
    /// </summary>
    public class XcHoopingElem
    {
        public XcHoopingElem(Element elem, string numberName)
        {
            Elem = elem;
            NumberName = numberName;
        }

        public Element Elem { get; }

        /// <summary>
        /// Reads through Elem, so a null element makes this getter throw.
        /// </summary>
        public ElementId Id => Elem.Id;

        public string NumberName { get; }

        /// <summary>
        /// 按名称写参数：数值参数写数值，文字参数写文字；没有该参数时不写
        /// </summary>
        public void SetParamValue(string name, object value)
        {
            var parameter = Elem.LookupParameter(name);
            // A name with no matching parameter, or a null value, leaves the element unchanged.
            if (parameter == null || value == null) return;
            // Integer and Double parameters get the parsed number when the text parses, so "200"
            // becomes 200. Text that does not parse, and every other storage type, goes to the
            // string overload. Doubles are parsed with the current culture and written without
            // unit conversion. The write needs an open Revit transaction.
            if (parameter.StorageType == StorageType.Integer && int.TryParse(value.ToString(), out int i)) parameter.Set(i);
            else if (parameter.StorageType == StorageType.Double && double.TryParse(value.ToString(), out double d)) parameter.Set(d);
            else parameter.Set(value.ToString());
        }
    }
}
