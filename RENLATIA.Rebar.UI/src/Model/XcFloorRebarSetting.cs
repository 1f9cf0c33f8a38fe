/*
 * Holds one row of per-floor rebar settings for an element type: seismic grade, concrete grade,
 * cover thickness, lap percentage, a remark, and twelve string values whose display labels name
 * rebar grades. Seismic, Conc, CovertThickness and Bar1 through Bar12 store the new value and then
 * raise PropertyChanged with their own property name, so any listener such as a data binding
 * learns which value changed. The other properties are plain auto-properties and raise nothing.
 * The two parameterised constructors fill different subsets of properties, and anything they skip
 * keeps its default of null, zero or the enum's zero value.
 */
using System.ComponentModel;

namespace RENLATIA.Rebar.UI.Model
{
    public class XcFloorRebarSetting: INotifyPropertyChanged
    {

        /// <summary>
        /// Backing fields for Bar1 through Bar12; values are stored exactly as given, with no
        /// parsing or validation, so null or empty text stays as it is.
        /// </summary>
        private string bar1;
        private string bar2;
        private string bar3;
        private string bar4;
        private string bar5;
        private string bar6;
        private string bar7;
        private string bar8;
        private string bar9;
        private string bar10;
        private string bar11;
        private string bar12;
        /// <summary>
        /// 抗震等级
        /// </summary>
        private string seismic;

        /// <summary>
        /// 混凝土强度等级
        /// </summary>
        private string conc;

        /// <summary>
        /// 保护层厚度
        /// </summary>
        private int covertThickness;
        /// <summary>
        /// Stays null until something subscribes; every raise site uses ?.Invoke, so setting a
        /// property with no subscriber does nothing beyond storing the value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Leaves every member at its default, which lets callers create an empty row and fill its
        /// properties afterwards.
        /// </summary>
        public XcFloorRebarSetting()
        {
        }
        /// <summary>
        /// 按构件类型建立楼层钢筋设置，抗震等级取自项目信息
        /// </summary>
        public XcFloorRebarSetting(RENLATIA.Rebar.UI.Model.DataModel.Setting.XcCalculatorPropertyInfo calculatorProperty, EnmElemType elemType, TableTypeEnum tableType, XcProjectInfo projectInfo)
        {
            CalculatorProperty = calculatorProperty;
            ElemType = elemType;
            TableType = tableType;
            // Name takes the enum member's name, for example the text of the member passed in; a
            // numeric value with no defined member yields its digits instead.
            Name = elemType.ToString();
            // A null projectInfo leaves Seismic null rather than throwing. This assignment goes
            // through the notifying setter, but no handler can be attached yet inside the
            // constructor, so the event is not raised. Conc, CovertThickness and the bar values
            // are not set here.
            Seismic = projectInfo?.Seismic;
        }
        /// <summary>
        /// 计算参数
        /// </summary>
        public RENLATIA.Rebar.UI.Model.DataModel.Setting.XcCalculatorPropertyInfo CalculatorProperty { get; set; }
        /// <summary>
        /// 构件类型
        /// </summary>
        public EnmElemType ElemType { get; set; }
        /// <summary>
        /// 锚固、搭接表类型
        /// </summary>
        public TableTypeEnum TableType { get; set; }
        /// <summary>
        /// Does not set CalculatorProperty, ElemType or TableType, so ElemType and TableType keep
        /// their zero enum values and CalculatorProperty stays null.
        /// </summary>
        public XcFloorRebarSetting(string name, string seismic, string conc, string percentageoOfLap, int levelId)
        {
            Name = name;
            Seismic = seismic;
            Conc = conc;
            PercentageoOfLap = percentageoOfLap;
            LevelId = levelId;
        }
        /// <summary>
        /// 构件类型名称
        /// </summary>
        [DisplayName("构件类型名称")]
        public string Name { get; set; }
        /// <summary>
        /// 所属楼层Id
        /// </summary>
        public int LevelId { get; set; }
        /// <summary>
        /// 所属楼层（标高）名称
        /// </summary>
        public string XcBStoreyName { get; set; }
        /// <summary>
        /// 抗震等级
        /// </summary>
        [DisplayName("抗震等级")]
        public string Seismic
        {
            get
            {
                return seismic;
            }
            set
            {
                // The value is stored before the event is raised, so a handler that reads Seismic
                // back sees the new value.
                seismic = value;
                // The string passed must match the property name exactly; renaming the property
                // without also updating this literal would make listeners ignore the change.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Seismic"));
            }
        }

        /// <summary>
        /// 混凝土强度等级
        /// </summary>
        [DisplayName("混凝土强度等级")]
        public string Conc
        {
            get
            {
                return conc;
            }
            set
            {
                // Any value is accepted, including null, and the event is raised even when the new
                // value equals the old one.
                conc = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Conc"));
            }
        }
        /// <summary>
        /// 保护层厚度
        /// </summary>
        [DisplayName("保护层厚度")]
        public int CovertThickness
        {
            get
            {
                return covertThickness;
            }
            set
            {
                // There is no range check, so zero or negative thicknesses are stored and reported
                // like any other value.
                covertThickness = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("CovertThickness"));
            }
        }
        /// <summary>
        /// 搭接百分比
        /// </summary>
        [DisplayName("搭接百分比")]
        public string PercentageoOfLap { get; set; }

        /// <summary>
        /// HPB300
        /// </summary>
        [DisplayName("HPB300")]
        public string Bar1
        {
            get
            {
                return bar1;
            }
            set
            {
                // Bar1 through Bar4 form the first group of four grade columns, and their captions
                // come from the DisplayName attribute above each property.
                bar1 = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Bar1"));
            }
        }

        /// <summary>
        /// HRBF335、HRBF335
        /// </summary>
        [DisplayName("HRBF335、HRBF335")]
        public string Bar2
        {
            get
            {
                return bar2;
            }
            set
            {
                bar2 = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Bar2"));
            }
        }

        /// <summary>
        /// HRB400、HRBF400、RRB400
        /// </summary>
        [DisplayName("HRB400、HRBF400、RRB400")]
        public string Bar3
        {
            get
            {
                return bar3;
            }
            set
            {
                bar3 = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Bar3"));
            }
        }

        /// <summary>
        /// HRB500、HRBF500
        /// </summary>
        [DisplayName("HRB500、HRBF500")]
        public string Bar4
        {
            get
            {
                return bar4;
            }
            set
            {
                bar4 = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Bar4"));
            }
        }


        /// <summary>
        /// HPB300
        /// </summary>
        [DisplayName("HPB300")]
        public string Bar5
        {
            // Bar5 through Bar8 reuse the same captions as Bar1 through Bar4, so code that looks
            // columns up by DisplayName finds two matches for each label. Such code has to tell
            // them apart by property name instead.
            get
            {
                return bar5;
            }
            set
            {
                bar5 = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Bar5"));
            }
        }

        /// <summary>
        /// HRBF335、HRBF335
        /// </summary>
        [DisplayName("HRBF335、HRBF335")]
        public string Bar6
        {
            get
            {
                return bar6;
            }
            set
            {
                bar6 = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Bar6"));
            }
        }
        /// <summary>
        /// HRB400、HRBF400、RRB400
        /// </summary>
        [DisplayName("HRB400、HRBF400、RRB400")]
        public string Bar7
        {
            get
            {
                return bar7;
            }
            set
            {
                bar7 = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Bar7"));
            }
        }

        /// <summary>
        /// HRB500、HRBF500
        /// </summary>
        [DisplayName("HRB500、HRBF500")]
        public string Bar8
        {
            get
            {
                return bar8;
            }
            set
            {
                bar8 = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Bar8"));
            }
        }

        /// <summary>
        /// HPB235、HPB300
        /// </summary>
        [DisplayName("HPB235、HPB300")]
        public string Bar9
        {
            // Bar9 through Bar12 carry a third, different set of captions; each value is still a
            // free-form string with no link to the values in the other two groups.
            get
            {
                return bar9;
            }
            set
            {
                bar9 = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Bar9"));
            }
        }

        /// <summary>
        /// HPB335、HRBF335
        /// </summary>
        [DisplayName("HPB335、HRBF335")]
        public string Bar10
        {
            get
            {
                return bar10;
            }
            set
            {
                bar10 = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Bar10"));
            }
        }

        /// <summary>
        /// HRB400、HRBF400、HRBF400E、RRB400
        /// </summary>
        [DisplayName("HRB400、HRBF400、HRBF400E、RRB400")]
        public string Bar11
        {
            get
            {
                return bar11;
            }
            set
            {
                bar11 = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Bar11"));
            }
        }

        /// <summary>
        /// HRB500、HRB500E、HRBF500E
        /// </summary>
        [DisplayName("HRB500、HRB500E、HRBF500E")]
        public string Bar12
        {
            get
            {
                return bar12;
            }
            set
            {
                bar12 = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Bar12"));
            }
        }

        /// <summary>
        /// 备注
        /// </summary>
        [DisplayName("备注")]
        public string Remark
        {
            // Remark is an auto-property and raises no PropertyChanged, so a listener is not told
            // when code changes it after it has first been read.
            get;
            set;
        }
    }
}
