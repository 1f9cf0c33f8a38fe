/*
 * Holds the rebar calculation settings of a Revit project as property bags, looks up anchorage and
 * lap lengths from comma-separated text tables, and builds the whole settings tree from a Revit
 * document. XcSettingInfo.InitSettingInfo reads the document's levels in elevation order, turns
 * each into an XcFloorInfo with its storey height, and stores the new tree in the static
 * _settingInfo, which Instance and ReLoad share. ReLoad rebuilds the tree on every call and hands
 * back the cached tree instead when CompareJudge finds the compared loss, calculator and
 * coupling-beam values unchanged. XcAnchoringValue loads each table file from the DllConfig folder
 * beside the assembly on first use and keeps it for the rest of the process.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// 连梁配筋设置
    /// </summary>
    public class XcCalConnectBeamCommon
    {
        /// <summary>
        /// Every property starts null until assigned. CompareJudge reads each property of this
        /// class by name, one line per property, so a property added here is only checked for
        /// change once a matching line is added there.
        /// </summary>
        public XcCalConnectBeamCommon() { }

        [System.ComponentModel.DisplayName("楼层连梁两侧暗柱内是否布置连梁箍筋")]
        public XcComBoxInfo Lclllcaznsfbzllgj { get; set; }

        [System.ComponentModel.DisplayName("楼层双洞口连梁时，两洞口之间是否设置连梁箍筋")]
        public XcComBoxInfo Lcsdkllsldkzjsfljllgj { get; set; }

        [System.ComponentModel.DisplayName("顶层连梁锚固区内箍筋间距")]
        public string Dcllmgqngjjj { get; set; }

        [System.ComponentModel.DisplayName("连梁侧面纵筋根数计算方式")]
        public XcComBoxInfo Llcezjgsjsfs { get; set; }

        [System.ComponentModel.DisplayName("连梁侧面纵筋距连梁纵筋的距离")]
        public string Llcmzjjllzjdjl { get; set; }

        [System.ComponentModel.DisplayName("拐角连梁侧面钢筋计算方式")]
        public XcComBoxInfo Gjljcmgjjsfs { get; set; }

        [System.ComponentModel.DisplayName("连梁交叉暗撑的箍筋加密区长度")]
        public string Lljcacdgjjmqcd { get; set; }

        [System.ComponentModel.DisplayName("连梁交叉斜筋、集中对角斜筋、对角暗撑纵筋锚固长度")]
        public string Lljcxjjzdjxjdjaczjmgcd { get; set; }

        /// <summary>
        /// BhornSet is the only property here whose type CompareValue looks inside. It compares the
        /// CommonMethod, its Items and nine input texts rather than treating the value as a whole.
        /// </summary>
        [System.ComponentModel.DisplayName("梁垫铁计算设置")]
        public RENLATIA.Rebar.UI.FenleVio.PopupImageModel BhornSet { get; set; }

        [System.ComponentModel.DisplayName("一级钢筋末端弯折时带弯勾")]
        public XcComBoxInfo Yjgjmdwzsdwg { get; set; }
    }

    /// <summary>
    /// 连梁配筋设置
    /// </summary>
    public class XcCalConnectBeamSideBar
    {
        /// <summary>
        /// All three properties are compared in CompareJudge. The two strings are compared after
        /// trimming, so surrounding spaces alone never count as a change.
        /// </summary>
        public XcCalConnectBeamSideBar() { }
        [System.ComponentModel.DisplayName("侧面构造筋的锚固长度")]
        public string Cmgzjdmgcd { get; set; }

        [System.ComponentModel.DisplayName("吊筋锚固长度")]
        public string Djmgcd { get; set; }

        /// <summary>
        /// The bend angle is a popup value with its own list of options, not a plain string, so it
        /// is the one property here that does not go through the trimmed string comparison.
        /// </summary>
        [System.ComponentModel.DisplayName("吊筋弯折角度")]
        public XcPopupBoxInfo Djwzjd { get; set; }
    }

    /// <summary>
    /// 连梁配筋设置
    /// </summary>
    public class XcCalConnectBeamStirrup
    {
        /// <summary>
        /// Each of the seven properties is compared in CompareJudge in the order declared here. The
        /// first one that differs ends the comparison.
        /// </summary>
        public XcCalConnectBeamStirrup() { }
        [System.ComponentModel.DisplayName("次梁两侧共增加箍筋数量")]
        public string Cllcgzjgjsl { get; set; }

        [System.ComponentModel.DisplayName("起始箍筋距支座边的距离")]
        public string Qsgjjzzbdjl { get; set; }

        [System.ComponentModel.DisplayName("连梁箍筋加密长度")]
        public XcPopupBoxInfo Llgjjmcd { get; set; }

        [System.ComponentModel.DisplayName("连梁箍筋、拉筋加密区根数计算方式")]
        public XcComBoxInfo Llgjljjmqgsjsfs { get; set; }

        [System.ComponentModel.DisplayName("连梁箍筋、拉筋非加密区根数计算方式")]
        public XcComBoxInfo Llgjljfjmqgsjsfs { get; set; }

        [System.ComponentModel.DisplayName("箍筋弯勾角度")]
        public XcComBoxInfo Gjwgjd { get; set; }

        [System.ComponentModel.DisplayName("拉筋配置")]
        public XcPopupBoxInfo LjSet { get; set; }
    }

    /// <summary>
    /// 连梁配筋设置
    /// </summary>
    public class XcCalConnectBeamUpRebar
    {
        /// <summary>
        /// The four lengths are strings compared after trimming in CompareJudge. A null on the old
        /// tree makes that comparison throw, and CompareJudge's catch then reports the trees as
        /// different.
        /// </summary>
        public XcCalConnectBeamUpRebar() { }
        [System.ComponentModel.DisplayName("上部非通长筋与架立钢筋的搭接长度")]
        public string Sbftcjyjlgjddjcd { get; set; }

        [System.ComponentModel.DisplayName("上部第一排非通长筋伸入跨内的长度")]
        public string Sbdypftcjsrkndcd { get; set; }

        [System.ComponentModel.DisplayName("上部第二排非通长筋伸入跨内的长度")]
        public string Sbdepftcjsrkndcd { get; set; }

        [System.ComponentModel.DisplayName("上部第三排非通长筋伸入跨内的长度")]
        public string Sbdspftcjsrkndcd { get; set; }

    }

    /// <summary>
    /// 连梁配筋设置
    /// </summary>
    public class XcCalConnectBeamDownRebar
    {
        /// <summary>
        /// Its single property is the last value CompareJudge checks before reporting the two trees
        /// equal.
        /// </summary>
        public XcCalConnectBeamDownRebar() { }
        [System.ComponentModel.DisplayName("不伸入支座的下部钢筋距支座边的距离")]
        public string Bsrzzdxbgjjzzbdjl { get; set; }
    }

    /// <summary>
    /// 箍筋P v参数
    /// </summary>
    public class XcColumnStirrupNum
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public XcColumnStirrupNum() { }

        /// <summary>
        /// A yes or no that reads as a bool.
        /// </summary>
        public struct YN
        {
            /// <summary>
            /// The default value of the struct holds false, so an unset YN property reads as false.
            /// </summary>
            private readonly bool value;

            public YN(bool value)
            {
                this.value = value;
            }

            /// <summary>
            /// Both conversions are implicit. A YN can therefore be tested directly in an if, and a
            /// bool literal can be assigned to a YN property such as ColumnPanelIsChecked.
            /// </summary>
            public static implicit operator bool(YN yn) => yn.value;

            public static implicit operator YN(bool value) => new YN(value);
        }

        /// <summary>
        /// Whether the column cap setting has been changed (the settings box then reads
        /// "设置(已修改)").
        /// </summary>
        public YN ColumnPanelIsChecked { get; set; }

        /// <summary>
        /// Whether the column cap's stirrups are measured from the column or the beam end.
        /// </summary>
        public XcColumnCapBeamType StirrupBeamType { get; set; }

        /// <summary>
        /// The column cap's column-width value.
        /// </summary>
        public string StirrupColumnValue { get; set; }

        /// <summary>
        /// The column cap's beam-end value.
        /// </summary>
        public string StirrupBeamValue { get; set; }

        /// <summary>
        /// A copy of the values, taken when a settings window opens.
        /// </summary>
        public object Clone()
        {
            // MemberwiseClone makes a shallow copy. Value-type fields and string references are
            // copied, but any reference-type member is shared with the original, so only replacing
            // such a member in the copy leaves the original unchanged.
            return MemberwiseClone();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="showValue">显示值</param>
        /// <param name="value">输入值</param>
        public XcColumnStirrupNum(string showValue, string value, bool numberLayout, bool spaceLayout, string numLayoutValue, string spaceLayoutValue)
        {
            // The parameterless constructor leaves all four strings empty and both flags false;
            // this one sets all six. Nothing here ties ShowValue to Value or the two layout flags
            // to each other, so both flags may be true at once.
            this.ShowValue = showValue;
            this.Value = value;
            this.NumLayoutValue = numLayoutValue;
            this.SpaceLayoutValue = spaceLayoutValue;
            NumberLayout = numberLayout;
            SpaceLayout = spaceLayout;
        }

        /// <summary>
        /// 显示值
        /// </summary>
        public string ShowValue { get; set; } = string.Empty;

        /// <summary>
        /// 输入值
        /// </summary>
        public string Value { get; set; } = string.Empty;

        /// <summary>
        /// 沿柱单肢筋向布置 值
        /// </summary>
        public string NumLayoutValue { get; set; } = string.Empty;

        /// <summary>
        /// 沿柱等间距分布 值
        /// </summary>
        public string SpaceLayoutValue { get; set; } = string.Empty;

        /// <summary>
        /// 是否选中
        /// </summary>
        private bool numberLayout = false;
        /// <summary>
        /// Both flags are plain wrappers over their backing fields and raise no change
        /// notification.
        /// </summary>
        public bool NumberLayout
        {
            get { return numberLayout; }
            set { numberLayout = value; }
        }

        /// <summary>
        /// 是否选中
        /// </summary>
        private bool spaceLayout = false;
        public bool SpaceLayout
        {
            get { return spaceLayout; }
            set { spaceLayout = value; }
        }

    }

    /// <summary>
    /// 锚固与搭接长度取值
    /// </summary>
    public class XcAnchoringValue
    {
        private static int[][] tLae;
        /// <summary>
        /// Each table is null until the matching Get method first loads it from its file, then
        /// stays for the lifetime of the process. Editing a table file afterwards has no effect
        /// until the process restarts.
        /// </summary>
        private static int[,] LabTable;
        private static int[,] LaTable;
        private static int[,] LlTable;

        /// <summary>
        /// 锚固长度LabE
        /// </summary>
        /// <returns></returns>
        public static int GetLab(string barType, string seismicGrade, string concStrength)
        {
            // The file lives in a DllConfig folder next to the assembly. If it is missing,
            // StreamReader throws, the field stays null, and the next call tries the file again.
            if (XcAnchoringValue.LabTable == null) XcAnchoringValue.LabTable = XcAnchoringValue.ToTable(XcAnchoringValue.FindTable(Path.Combine(Path.GetDirectoryName(typeof(XcAnchoringValue).Assembly.Location), "DllConfig", "LabeGLeTable.txt")));

            int labe = 0;
            // The row is the numeric grade divided by 100 with integer division, less 3. For
            // example, "HRBF400" gives 400 / 100 - 3 = row 1, "HRBF300" gives row 0, and "HRBF335"
            // also gives row 0. Only the "HRBF" prefix is removed, so text such as "HRB400" makes
            // Convert.ToInt32 throw a FormatException. A grade below 300 gives a negative row and
            // an IndexOutOfRangeException. Column 0 is always read.
            labe = XcAnchoringValue.LabTable[Convert.ToInt32(barType.Replace("HRBF", "")) / 100 - 3, 0];
            return labe;
        }

        /// <summary>
        /// 锚固长度La
        /// </summary>
        /// <returns></returns>
        public static int GetLa(string barType, string seismicGrade, string concStrength, int diameter)
        {
            // The table is loaded lazily, the same way as LabTable, but from LaTable.txt.
            if (XcAnchoringValue.LaTable == null) XcAnchoringValue.LaTable = XcAnchoringValue.ToTable(XcAnchoringValue.FindTable(Path.Combine(Path.GetDirectoryName(typeof(XcAnchoringValue).Assembly.Location), "DllConfig", "LaTable.txt")));

            int la = 0;
            double f = Convert.ToDouble(barType.Replace("HRBF", "")) / 100;
            if (diameter <= 25)
            {
                // The row is chosen as in GetLab; for example, HRBF500 gives 5 - 3 = row 2, and
                // column 0 is read.
                la = XcAnchoringValue.LaTable[Convert.ToInt32(barType.Replace("HRBF", "")) / 100 - 3, 0];
            }
            else
            {
                la = XcAnchoringValue.LaTable[Convert.ToInt32(barType.Replace("HRBF", "")) / 100 - 3, 0];
            }
            return la;
        }

        /// <summary>
        /// 搭接长度Ll
        /// </summary>
        /// <param name="barType">级别</param>
        /// <param name="percentageoOfLap">搭接百分比 </param>
        /// <param name="seismicGrade">抗震等级</param>
        /// <param name="concStrength">混凝强度度 </param>
        /// <returns></returns>
        public static int GetLl(string barType, string percentageoOfLap, string seismicGrade, string concStrength, int diameter)
        {
            // The table is loaded lazily from LlTable.txt on the first call and then reused.
            if (XcAnchoringValue.LlTable == null) XcAnchoringValue.LlTable = XcAnchoringValue.ToTable(XcAnchoringValue.FindTable(Path.Combine(Path.GetDirectoryName(typeof(XcAnchoringValue).Assembly.Location), "DllConfig", "LlTable.txt")));

            int ll = 0;
            double f = Convert.ToDouble(barType.Replace("HRBF", "")) / 100;
            if (Convert.ToDouble(percentageoOfLap) == 50)
            {
                if (diameter <= 25)
                {
                    ll = XcAnchoringValue.LlTable[Convert.ToInt32(barType.Replace("HRBF", "")) / 100 - 3, 0];
                }
                else
                {
                    ll = XcAnchoringValue.LlTable[Convert.ToInt32(barType.Replace("HRBF", "")) / 100 - 3, 0];
                }
            }
            else
            {
                if (diameter <= 25)
                {
                    // Away from the 50 case, the column is the bar diameter less one; for example,
                    // diameter 20 reads column 19. The table must have at least that many columns.
                    // A diameter of 0 or less gives a negative column and throws, and a position
                    // that ToTable padded reads 0.
                    ll = XcAnchoringValue.LlTable[Convert.ToInt32(barType.Replace("HRBF", "")) / 100 - 3, diameter - 1];
                }
                else
                {
                    ll = XcAnchoringValue.LlTable[Convert.ToInt32(barType.Replace("HRBF", "")) / 100 - 3, diameter - 1];
                }
            }
            return ll;
        }

        /// <summary>
        /// 查表
        /// </summary>
        /// <param name="pathname"></param>
        /// <returns></returns>
        public static int[][] FindTable(string pathname)
        {
            // Each line of the file becomes one int array, so the result is a list of rows that
            // may differ in length.
            List<int[]> txts = new List<int[]>();
            // The using block closes the file even when a value fails to parse partway through.
            using (StreamReader reader = new StreamReader(pathname))
            {
                string line = string.Empty;
                while ((line = reader.ReadLine()) != null)
                {
                    // Spaces are stripped before splitting on commas, so "12, 34" gives 12 and 34.
                    // A blank line or a trailing comma leaves an empty piece, which makes
                    // Convert.ToInt32 throw.
                    txts.Add(line.Replace(" ", "").Split(',').Select(x =>
                    {
                        return Convert.ToInt32(x);
                    }).ToArray());
                }
            }
            return txts.ToArray();
        }

        /// <summary>
        /// 表行转为二维表
        /// </summary>
        /// <param name="rows"></param>
        /// <returns></returns>
        private static int[,] ToTable(int[][] rows)
        {
            // The width of the table is the longest row, or 0 when the file had no lines, which
            // gives a 0×0 table.
            int columns = rows.Length == 0 ? 0 : rows.Max(r => r.Length);
            int[,] table = new int[rows.Length, columns];
            for (int i = 0; i < rows.Length; i++)
            {
                for (int j = 0; j < rows[i].Length; j++)
                {
                    // Rows shorter than the widest keep int's default of 0 in their remaining
                    // cells. For example, rows {1,2,3} and {4} give a 2×3 table whose second row
                    // is 4, 0, 0.
                    table[i, j] = rows[i][j];
                }
            }
            return table;
        }
    }

    /// <summary>
    /// 下拉框信息
    /// </summary>
    public class XcComBoxInfo
    {
        /// <summary>
        /// A new instance has an empty Value, Name and SelectYear, an empty Items list and a
        /// SelectedIndex of 0.
        /// </summary>
        public XcComBoxInfo() { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="value">选择</param>
        /// <param name="items">选项</param>
        public XcComBoxInfo(string value, List<string> items)
        {
            // The list is stored as passed, not copied, so later changes to the caller's list show
            // up in Items. Passing null makes the ComBoxDataSource getter throw.
            this.Value = value;
            this.Items = items;
        }

        /// <summary>
        /// 选择
        /// </summary>
        public string Value { get; set; } = string.Empty;

        /// <summary>
        /// 选项
        /// </summary>
        public List<string> Items { get; set; } = new List<string>();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="value">选择</param>
        public XcComBoxInfo(string name, string value)
        {
            // This constructor leaves Items as the empty default list, so a box built this way
            // offers no options until Items is set.
            this.Name = name;
            this.Value = value;
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// 选择（同 Value）
        /// </summary>
        public string SelectedValue { get { return Value; } set { Value = value; } }

        /// <summary>
        /// 选择序号
        /// </summary>
        public int SelectedIndex { get; set; }

        /// <summary>
        /// 选项（同 Items）
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<string> ComBoxDataSource
        {
            // The getter builds a new collection on every read, so items added to the returned
            // collection never reach Items. The setter copies the given collection into a new
            // list, so Items does not follow later edits to it.
            get { return new System.Collections.ObjectModel.ObservableCollection<string>(Items); }
            set { Items = new List<string>(value); }
        }

        /// <summary>
        /// 选择年份
        /// </summary>
        public string SelectYear { get; set; } = string.Empty;
    }

    /// <summary>
    /// 弯钩
    /// </summary>
    public class XcHook
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public XcHook() { }

        /// <summary>
        /// Each hook setting is a pair of two numbers, with the defaults written here. KeyValuePair
        /// is immutable, so a setting changes only when a new pair is assigned.
        /// </summary>
        [System.ComponentModel.DisplayName("箍筋180度")]
        public KeyValuePair<double, double> Stirrup180 { get; set; } = new KeyValuePair<double, double>(7.5, 3.0);

        [System.ComponentModel.DisplayName("直筋180度")]
        public KeyValuePair<double, double> VerBar180 { get; set; } = new KeyValuePair<double, double>(11.9, 5.0);

        [System.ComponentModel.DisplayName("箍筋90度")]
        public KeyValuePair<double, double> Stirrup90 { get; set; } = new KeyValuePair<double, double>(7.5, 3.0);

        [System.ComponentModel.DisplayName("箍筋135度")]
        public KeyValuePair<double, double> Stirrup135 { get; set; } = new KeyValuePair<double, double>(10, 3.0);

        [System.ComponentModel.DisplayName("抗扭曲箍筋")]
        public KeyValuePair<double, double> ResToDisBar30 { get; set; } = new KeyValuePair<double, double>(10, 3.0);
    }

    /// <summary>
    /// 单下拉信息
    /// </summary>
    public class XcPopupBoxInfo
    {
        /// <summary>
        /// A new instance has an empty Value, Items, Detial, Name and PopUpEditValues, a null
        /// PopUpTimeInfo, IsRadioChecked set to N and an empty ListViewValue.
        /// </summary>
        public XcPopupBoxInfo() { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="value">值</param>
        /// <param name="items">选项</param>
        /// <param name="detial">提示</param>
        public XcPopupBoxInfo(string value, List<KeyValuePair<string, string>> items, string detial)
        {
            // The options list is stored by reference, not copied.
            this.Value = value;
            this.Items = items;
            this.Detial = detial;
        }

        /// <summary>
        /// 值
        /// </summary>
        public string Value { get; set; } = string.Empty;

        /// <summary>
        /// 选项
        /// </summary>
        public List<KeyValuePair<string, string>> Items { get; set; } = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// Detial holds the hint text. Only the three-argument constructor sets it; the other
        /// constructors leave it empty.
        /// </summary>
        public string Detial { get; set; } = string.Empty;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="value">值</param>
        public XcPopupBoxInfo(string name, string value)
        {
            // This constructor leaves Items, ListViewValue and PopUpEditValues as empty defaults.
            // The double overload formats its number with ToString under the current culture
            // before reaching here.
            this.Name = name;
            this.Value = value;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="value">值</param>
        public XcPopupBoxInfo(string name, double value) : this(name, value.ToString())
        {
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// 公式编辑可选值
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<FormulaEditValue> PopUpEditValues { get; set; } = new System.Collections.ObjectModel.ObservableCollection<FormulaEditValue>();

        /// <summary>
        /// 公式编辑时间信息
        /// </summary>
        public FormulaEditorTimeInfo PopUpTimeInfo { get; set; }

        /// <summary>
        /// Y: every element takes the same value, so the key list is not edited.
        /// </summary>
        public YNType IsRadioChecked { get; set; } = YNType.N;

        /// <summary>
        /// Set once the key list was changed from its default.
        /// </summary>
        public bool IsChecked { get; set; }

        /// <summary>
        /// The keys of the list and whether each is chosen.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<PKeyValueAboutIsChecked> ListViewValue { get; set; } = new System.Collections.ObjectModel.ObservableCollection<PKeyValueAboutIsChecked>();

        /// <summary>
        /// A copy of the key list, its rows copied too, for a window to edit.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<PKeyValueAboutIsChecked> SetClone()
        {
            // Each row is rebuilt as a new PKeyValueAboutIsChecked, so toggling IsChecked, adding
            // rows or removing rows in the copy leaves ListViewValue as it was.
            return new System.Collections.ObjectModel.ObservableCollection<PKeyValueAboutIsChecked>(
                ListViewValue.Select(k => new PKeyValueAboutIsChecked { KeyF = k.KeyF, IsChecked = k.IsChecked }));
        }

        /// <summary>
        /// One key of the list and whether it is chosen.
        /// </summary>
        public class PKeyValueAboutIsChecked
        {
            public string KeyF { get; set; }

            public YNType IsChecked { get; set; }
        }
    }

    /// <summary>
    /// Checks on a popup's key list.
    /// </summary>
    public static class XcPopupBoxInfoEx
    {
        /// <summary>
        /// True when the list holds a key of that text.
        /// </summary>
        public static bool ContainsKeyF(this IEnumerable<XcPopupBoxInfo.PKeyValueAboutIsChecked> keys, string keyF)
        {
            // Keys are matched with case-sensitive ordinal string equality. An empty list returns
            // false, and the search stops at the first match.
            return keys.Any(k => k.KeyF == keyF);
        }
    }

    /// <summary>
    /// 项目信息
    /// </summary>
    public class XcProjectInfo
    {
        /// <summary>
        /// The parameterless constructor leaves every string null and Intensity at 0.
        /// </summary>
        public XcProjectInfo() { }
        public XcProjectInfo(Document doc)
        {
            // The project name is read once from the document, so a later rename does not show
            // here until the settings are rebuilt.
            this.ProjectName = doc.ProjectInformation.Name;
            // The seismic grade, loss template and summary type are fixed defaults, and Intensity
            // stays 0. InitSettingInfo hands the Loss text to XcLoss as its template name.
            this.Seismic = "二级抗震";
            this.Loss = "常规(2021)结构-12J939-5%再生细骨料混凝土";
            this.CalRule = XcConstans.DefaultCalRule;
            this.SumType = "分层钢筋表";
        }

        /// <summary>
        /// The PropertyOrder values 0 to 5 fix the row order in the Xceed property grid, and
        /// Category groups all six rows together. ReadOnly(true) keeps the project name from being
        /// edited there.
        /// </summary>
        [System.ComponentModel.Description("这里显示对构件的说明")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("基本信息")]
        [System.ComponentModel.DisplayName("项目名称")]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(0)]
        public string ProjectName { get; set; }

        [System.ComponentModel.DisplayName("设防烈度")]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(1)]
        [System.ComponentModel.Category("基本信息")]
        [System.ComponentModel.Description("这里显示对构件的说明")]
        public int Intensity { get; set; }

        /// <summary>
        /// The ItemsSource and Editor attributes tell the property grid to offer this text as a
        /// drop-down. The choices come from the named source type.
        /// </summary>
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(2)]
        [System.ComponentModel.Category("基本信息")]
        [System.ComponentModel.Description("这里显示对构件的说明")]
        [System.ComponentModel.DisplayName("抗震等级")]
        [System.ComponentModel.Editor(typeof(ElemData.NewPropertyModel.PropertyIItemsSource.SeismicItemsSource), typeof(ElemData.NewPropertyModel.PropertyIItemsSource.SeismicItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ItemsSource(typeof(ElemData.NewPropertyModel.PropertyIItemsSource.SeismicItemsSource))]
        public string Seismic { get; set; }

        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(3)]
        [System.ComponentModel.Category("基本信息")]
        [System.ComponentModel.Description("这里显示对构件的说明")]
        [System.ComponentModel.DisplayName("损耗模板")]
        [System.ComponentModel.Editor(typeof(ElemData.NewPropertyModel.PropertyIItemsSource.LossSettingTypeItemsSource), typeof(ElemData.NewPropertyModel.PropertyIItemsSource.LossSettingTypeItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ItemsSource(typeof(ElemData.NewPropertyModel.PropertyIItemsSource.LossSettingTypeItemsSource))]
        public string Loss { get; set; }

        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(4)]
        [System.ComponentModel.Category("基本信息")]
        [System.ComponentModel.Description("这里显示对构件的说明")]
        [System.ComponentModel.DisplayName("计算规则")]
        [System.ComponentModel.Editor(typeof(ElemData.NewPropertyModel.PropertyIItemsSource.CalRuleTypeItemsSource), typeof(ElemData.NewPropertyModel.PropertyIItemsSource.CalRuleTypeItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ItemsSource(typeof(ElemData.NewPropertyModel.PropertyIItemsSource.CalRuleTypeItemsSource))]
        public string CalRule { get; set; }

        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(5)]
        [System.ComponentModel.Category("基本信息")]
        [System.ComponentModel.Description("这里显示对构件的说明")]
        [System.ComponentModel.DisplayName("汇总方式")]
        [System.ComponentModel.Editor(typeof(ElemData.NewPropertyModel.PropertyIItemsSource.SummaryTypeItemsSource), typeof(ElemData.NewPropertyModel.PropertyIItemsSource.SummaryTypeItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ItemsSource(typeof(ElemData.NewPropertyModel.PropertyIItemsSource.SummaryTypeItemsSource))]
        public string SumType { get; set; }

    }

    /// <summary>
    /// 钢筋比重设置
    /// </summary>
    public class XcProportion
    {
        /// <summary>
        /// Nothing is set here, so the three lists start null, the numbers start at 0 and the
        /// strings start null. InitSettingInfo builds the tree with this constructor.
        /// </summary>
        public XcProportion() { }
        [System.ComponentModel.DisplayName("冷轧带肋钢筋")]
        public List<KeyValuePair<string, double>> ColdRoledDefBar { get; set; }

        [System.ComponentModel.DisplayName("冷轧扭钢筋")]
        public List<KeyValuePair<string, double>> ColdRoledTwiBar { get; set; }

        [System.ComponentModel.DisplayName("普通钢筋")]
        public List<KeyValuePair<string, double>> GeneralBar { get; set; }

        /// <summary>
        /// Whether the settings window is editing these options; the window clears it on opening.
        /// </summary>
        public bool IsSetting { get; set; }

        /// <summary>
        /// 绘制比例：the scale of the drawn bar plans.
        /// </summary>
        public double DrawingProportion { get; set; }

        /// <summary>
        /// 标注开关
        /// </summary>
        public bool HaveText { get; set; }

        /// <summary>
        /// 绘制线型
        /// </summary>
        public string LineType { get; set; }

        /// <summary>
        /// 保护层厚度 (mm): the window's stirrup ranges are a side less two of it.
        /// </summary>
        public double SafetyLayer { get; set; }

        /// <summary>
        /// 热轧：文字字体、大小、颜色、标注样式
        /// </summary>
        public string ColdRollFont { get; set; }

        /// <summary>
        /// ColdRollSize, ColdRollColor and ColdRollOther belong with ColdRollFont above.
        /// </summary>
        public double ColdRollSize { get; set; }

        public string ColdRollColor { get; set; }

        public string ColdRollOther { get; set; }

        /// <summary>
        /// 冷轧：文字字体、大小、颜色、标注样式
        /// </summary>
        public string TwiFont { get; set; }

        /// <summary>
        /// TwiSize, TwiColor and TwiOther belong with TwiFont above.
        /// </summary>
        public double TwiSize { get; set; }

        public string TwiColor { get; set; }

        public string TwiOther { get; set; }

    }

    /// <summary>
    /// 设置信息
    /// </summary>
    public class XcSettingInfo
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        private XcSettingInfo() { }

        /// <summary>
        /// 项目信息
        /// </summary>
        [System.ComponentModel.DisplayName("项目信息")]
        public XcProjectInfo ProjectInfo { get; set; }

        /// <summary>
        /// 钢筋比重
        /// </summary>
        [System.ComponentModel.DisplayName("比重设置")]
        public XcProportion Proportion { get; set; }

        /// <summary>
        /// 弯钩
        /// </summary>
        [System.ComponentModel.DisplayName("弯钩设置")]
        public XcHook Hook { get; set; }

        /// <summary>
        /// 损耗设置
        /// </summary>
        [System.ComponentModel.DisplayName("损耗设置")]
        public XcLoss Loss { get; set; }

        /// <summary>
        /// 计算参数
        /// </summary>
        [System.ComponentModel.DisplayName("计算参数")]
        public XcCalProperty CalProperty { get; set; }

        /// <summary>
        /// 箍筋设置
        /// </summary>
        [System.ComponentModel.DisplayName("箍筋设置")]
        public List<XcColumnStirrup> XcColumnStirrup { get; set; }

        /// <summary>
        /// 节点设置
        /// </summary>
        [System.ComponentModel.DisplayName("节点设置")]
        public XcNodeSetting XcNodeSetting { get; set; }

        /// <summary>
        /// 搭接设置
        /// </summary>
        [System.ComponentModel.DisplayName("搭接设置")]
        public List<XcLapSetting> XcLapSettings { get; set; }

        /// <summary>
        /// 楼层设置
        /// </summary>
        [System.ComponentModel.DisplayName("楼层设置")]
        public List<XcFloorInfo> FloorSettings { get; set; }



        /// <summary>
        /// This one static field is the shared cache. InitSettingInfo overwrites it on every call,
        /// and ReLoad may put the previous tree back. Because it is public, other code can read or
        /// replace it without going through ReLoad.
        /// </summary>
        public static XcSettingInfo _settingInfo = null;

        /// <summary>
        /// 获取设置信息
        /// </summary>
        /// <param name="_doc">doc</param>
        /// <returns>设置信息</returns>
        public static XcSettingInfo Instance(Document _doc)
        {
            // Instance is ReLoad with isFirst false. Every call therefore rebuilds a tree from the
            // document and compares it with the cache; it is not a plain cached getter.
            return ReLoad(_doc);
        }

        /// <summary>
        /// 重新加载
        /// </summary>
        /// <param name="_doc"></param>
        /// <param name="isFirst"></param>
        /// <returns></returns>
        public static XcSettingInfo ReLoad(Document _doc, bool isFirst = false)
        {
            // isFirst forces a fresh tree that replaces any cached one, without comparing.
            if (isFirst)
            {
                XcSettingInfo.InitSettingInfo(_doc);
                return XcSettingInfo._settingInfo;
            }

            // With no cached tree yet, the freshly built tree becomes the cache.
            if (XcSettingInfo._settingInfo == null)
            {
                XcSettingInfo.InitSettingInfo(_doc);
                return XcSettingInfo._settingInfo;
            }
            else
            {
                // The old tree must be captured before InitSettingInfo runs, because that call
                // overwrites _settingInfo with the new tree.
                var oldInfo = XcSettingInfo._settingInfo;
                var tempInfo = XcSettingInfo.InitSettingInfo(_doc);

                // When the compared values match, the old tree is put back and returned. Anything
                // held only in its other parts, such as floors, hooks or lap settings, survives
                // the reload.
                if (CompareJudge(oldInfo, tempInfo))
                {
                    XcSettingInfo._settingInfo = oldInfo;
                    return oldInfo;
                }
                else
                {
                    // When the values differ, the new tree stays cached, since InitSettingInfo
                    // already stored it, and anything held only in the old tree is dropped.
                    return tempInfo;
                }
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="_doc"></param>
        /// <returns></returns>
        public static XcSettingInfo InitSettingInfo(Document _doc)
        {
            var projectInfo = new XcProjectInfo(_doc);
            var calProperty = new XcCalProperty();
            // The wastage rows of the project's template, from the program's loss templates.
            var loss = new XcLoss { TemplateName = projectInfo.Loss };
            loss.SetValue();

            // Levels are sorted by ascending elevation. OrderBy is stable, so levels at the same
            // elevation keep the order the collector returned them in.
            var levels = new FilteredElementCollector(_doc).OfClass(typeof(Level)).Cast<Level>().OrderBy(o => o.Elevation).ToList();
            var floorSettings = new List<XcFloorInfo>();
            for (int i = 0; i < levels.Count; i++)
            {
                // The storey height is the gap to the next level up, and the top level gets 0. For
                // example, levels at elevations 0, 12 and 24 give heights 12, 12 and 0, in the
                // document's internal units.
                double stroey = i < levels.Count - 1 ? levels[i + 1].Elevation - levels[i].Elevation : 0;
                // LevelId keeps the Revit element id as an integer, and Num counts from 1 in
                // elevation order. Every floor shares the same calProperty and projectInfo
                // objects, so an edit to one of them shows on all floors.
                floorSettings.Add(new XcFloorInfo(levels[i].Id.IntegerValue, i + 1, levels[i].Name, stroey, levels[i].Elevation, string.Empty, calProperty, projectInfo));
            }

            // The tree is cached before it is returned. Proportion, Hook, node, stirrup and lap
            // settings all start from their empty defaults.
            XcSettingInfo._settingInfo = new XcSettingInfo
            {
                ProjectInfo = projectInfo,
                Proportion = new XcProportion(),
                Hook = new XcHook(),
                Loss = loss,
                CalProperty = calProperty,
                XcColumnStirrup = new List<XcColumnStirrup>(),
                XcNodeSetting = new XcNodeSetting(),
                XcLapSettings = new List<XcLapSetting>(),
                FloorSettings = floorSettings,
            };

            return XcSettingInfo._settingInfo;
        }

        /// <summary>
        /// 与上一次重新加载的设置，进行比较
        /// </summary>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        /// <returns></returns>
        private static bool CompareJudge(XcSettingInfo oldValue, XcSettingInfo newValue)
        {
            // Any exception raised during the comparison, such as a null member in either tree,
            // ends in the catch and counts as a difference.
            try
            {
                {
                    // The groups are checked in a fixed order: loss material values, then
                    // calculator properties, then each coupling-beam part. The first mismatch
                    // returns false without looking further.
                    DataModel.Setting.XcMaterialTypeInfo oldObj = oldValue.Loss.MaterialTypeInfo;
                    DataModel.Setting.XcMaterialTypeInfo newObj = newValue.Loss.MaterialTypeInfo;
                    if (!CompareValue(newObj.BarLen, oldObj.BarLen)) return false;
                    if (!CompareValue(newObj.SteelWeightingUp, oldObj.SteelWeightingUp)) return false;
                    if (!CompareValue(newObj.SteelWeightingDown, oldObj.SteelWeightingDown)) return false;
                    if (!CompareValue(newObj.AnchoringLengthUp, oldObj.AnchoringLengthUp)) return false;
                    if (!CompareValue(newObj.AnchoringLengthDown, oldObj.AnchoringLengthDown)) return false;
                    if (!CompareValue(newObj.LapLength, oldObj.LapLength)) return false;
                }
                {
                    // Eight calculator values are compared through CompareValue, which handles
                    // them by their runtime type.
                    DataModel.Setting.XcCalculatorPropertyInfo oldObj = oldValue.CalProperty.CalculatorProperty;
                    DataModel.Setting.XcCalculatorPropertyInfo newObj = newValue.CalProperty.CalculatorProperty;
                    if (!CompareValue(newObj.JzcgjZcwmg, oldObj.JzcgjZcwmg)) return false;
                    if (!CompareValue(newObj.JzcMuDifGjblmgcd, oldObj.JzcMuDifGjblmgcd)) return false;
                    if (!CompareValue(newObj.JzcgjBhdMgcd, oldObj.JzcgjBhdMgcd)) return false;
                    if (!CompareValue(newObj.JzcCen, oldObj.JzcCen)) return false;
                    if (!CompareValue(newObj.JcMuDifGjblmgcd, oldObj.JcMuDifGjblmgcd)) return false;
                    if (!CompareValue(newObj.JcgjBhdMgcd, oldObj.JcgjBhdMgcd)) return false;
                    if (!CompareValue(newObj.MuDifGjblmgcd, oldObj.MuDifGjblmgcd)) return false;
                    if (!CompareValue(newObj.GjBhdmgcd, oldObj.GjBhdmgcd)) return false;
                }
                {
                    var oldObj = oldValue.CalProperty.ConnectBeamCommon;
                    var newObj = newValue.CalProperty.ConnectBeamCommon;
                    if (!CompareValue(newObj.Lclllcaznsfbzllgj, oldObj.Lclllcaznsfbzllgj)) return false;
                    if (!CompareValue(newObj.Lcsdkllsldkzjsfljllgj, oldObj.Lcsdkllsldkzjsfljllgj)) return false;
                    if (!CompareValue(newObj.Dcllmgqngjjj, oldObj.Dcllmgqngjjj)) return false;
                    if (!CompareValue(newObj.Llcezjgsjsfs, oldObj.Llcezjgsjsfs)) return false;
                    if (!CompareValue(newObj.Llcmzjjllzjdjl, oldObj.Llcmzjjllzjdjl)) return false;
                    if (!CompareValue(newObj.Gjljcmgjjsfs, oldObj.Gjljcmgjjsfs)) return false;
                    if (!CompareValue(newObj.Lljcacdgjjmqcd, oldObj.Lljcacdgjjmqcd)) return false;
                    if (!CompareValue(newObj.Lljcxjjzdjxjdjaczjmgcd, oldObj.Lljcxjjzdjxjdjaczjmgcd)) return false;
                    if (!CompareValue(newObj.BhornSet, oldObj.BhornSet)) return false;
                    if (!CompareValue(newObj.Yjgjmdwzsdwg, oldObj.Yjgjmdwzsdwg)) return false;
                }
                {
                    var oldObj = oldValue.CalProperty.ConnectBeamSideBar;
                    var newObj = newValue.CalProperty.ConnectBeamSideBar;
                    if (!CompareValue(newObj.Cmgzjdmgcd, oldObj.Cmgzjdmgcd)) return false;
                    if (!CompareValue(newObj.Djmgcd, oldObj.Djmgcd)) return false;
                    if (!CompareValue(newObj.Djwzjd, oldObj.Djwzjd)) return false;
                }
                {
                    var oldObj = oldValue.CalProperty.ConnectBeamStirrup;
                    var newObj = newValue.CalProperty.ConnectBeamStirrup;
                    if (!CompareValue(newObj.Cllcgzjgjsl, oldObj.Cllcgzjgjsl)) return false;
                    if (!CompareValue(newObj.Qsgjjzzbdjl, oldObj.Qsgjjzzbdjl)) return false;
                    if (!CompareValue(newObj.Llgjjmcd, oldObj.Llgjjmcd)) return false;
                    if (!CompareValue(newObj.Llgjljjmqgsjsfs, oldObj.Llgjljjmqgsjsfs)) return false;
                    if (!CompareValue(newObj.Llgjljfjmqgsjsfs, oldObj.Llgjljfjmqgsjsfs)) return false;
                    if (!CompareValue(newObj.Gjwgjd, oldObj.Gjwgjd)) return false;
                    if (!CompareValue(newObj.LjSet, oldObj.LjSet)) return false;
                }
                {
                    var oldObj = oldValue.CalProperty.ConnectBeamUpRebar;
                    var newObj = newValue.CalProperty.ConnectBeamUpRebar;
                    if (!CompareValue(newObj.Sbftcjyjlgjddjcd, oldObj.Sbftcjyjlgjddjcd)) return false;
                    if (!CompareValue(newObj.Sbdypftcjsrkndcd, oldObj.Sbdypftcjsrkndcd)) return false;
                    if (!CompareValue(newObj.Sbdepftcjsrkndcd, oldObj.Sbdepftcjsrkndcd)) return false;
                    if (!CompareValue(newObj.Sbdspftcjsrkndcd, oldObj.Sbdspftcjsrkndcd)) return false;
                }
                {
                    var oldObj = oldValue.CalProperty.ConnectBeamDownRebar;
                    var newObj = newValue.CalProperty.ConnectBeamDownRebar;
                    if (!CompareValue(newObj.Bsrzzdxbgjjzzbdjl, oldObj.Bsrzzdxbgjjzzbdjl)) return false;
                }
            }
            catch (Exception ex)
            {
                // A failed comparison returns false, so ReLoad keeps the newly built tree.
                return false;
            }
            // True only when every listed value matched.
            return true;
        }


        private static bool ContainProperty(object instance, string propertyName)
        {
            Type instanceType = instance.GetType();

            var property = instanceType.GetProperty(propertyName);
            if (property != null)
            {
                return true;
            }

            return false;
        }

        private static bool CompareValue(object newValue, object oldValue)
        {
            // The branch is chosen by the runtime type of the new value. A null new value throws
            // here, and an old value of a different type makes its cast throw; CompareJudge's
            // catch turns both into false.
            Type type = newValue.GetType();

            if (type.FullName == typeof(string).FullName)
            {
                // Strings are compared after trimming, so " 5d" and "5d" are equal. A null old
                // value throws.
                if (newValue.ToString().Trim() != oldValue.ToString().Trim())
                {
                    return false;
                }
            }
            else if (type.FullName == typeof(double).FullName)
            {
                // Doubles must match exactly, with no tolerance.
                if ((double)newValue != (double)oldValue)
                {
                    return false;
                }
            }
            else if (type.FullName == typeof(int).FullName)
            {
                if ((int)newValue != (int)oldValue)
                {
                    return false;
                }
            }
            else if (type.FullName == typeof(bool).FullName)
            {
                if ((bool)newValue != (bool)oldValue)
                {
                    return false;
                }
            }
            else if (type.Name.Contains(nameof(RENLATIA.Rebar.UI.FenleVio.PopupImageModel)))
            {
                // This type is recognised when its name contains the class name, and both values
                // are then cast to it with as.
                var _newValue = newValue as RENLATIA.Rebar.UI.FenleVio.PopupImageModel;
                var _oldValue = oldValue as RENLATIA.Rebar.UI.FenleVio.PopupImageModel;

                // CommonMethod and its Items are compared by calling CompareValue again, followed
                // by the nine input texts. The first mismatch returns false.
                if (!CompareValue(_newValue.CommonMethod, _oldValue.CommonMethod))
                {
                    return false;
                }
                if (!CompareValue(_newValue.CommonMethod.Items, _oldValue.CommonMethod.Items))
                {
                    return false;
                }

                if (!CompareValue(_newValue.InputText, _oldValue.InputText)) return false;
                if (!CompareValue(_newValue.InputText_H, _oldValue.InputText_H)) return false;
                if (!CompareValue(_newValue.InputText_H1, _oldValue.InputText_H1)) return false;
                if (!CompareValue(_newValue.InputText_D, _oldValue.InputText_D)) return false;
                if (!CompareValue(_newValue.InputText_D1, _oldValue.InputText_D1)) return false;
                if (!CompareValue(_newValue.InputText_B, _oldValue.InputText_B)) return false;
                if (!CompareValue(_newValue.InputText_B1, _oldValue.InputText_B1)) return false;
                if (!CompareValue(_newValue.InputText_A, _oldValue.InputText_A)) return false;
                if (!CompareValue(_newValue.InputText_A1, _oldValue.InputText_A1)) return false;
            }
            else if (type.Name.Contains(nameof(RENLATIA.Rebar.UI.FenleVio.LaTicSetValType)))
            {
                var _newValue = newValue as RENLATIA.Rebar.UI.FenleVio.LaTicSetValType;
                var _oldValue = oldValue as RENLATIA.Rebar.UI.FenleVio.LaTicSetValType;
            }
            else
            {
                // A value of any type not handled above counts as a difference.
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// 初始设置信息
    /// </summary>
    public class XcSettingInitUtilitys
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public XcSettingInitUtilitys() { }
    }

    /// <summary>
    /// 楼层信息
    /// </summary>
    public class XcFloorInfo
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public XcFloorInfo() { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="num">编号</param>
        /// <param name="name">名称</param>
        /// <param name="stroey">层高</param>
        /// <param name="bottomEleveation">底标高</param>
        /// <param name="remark">备注</param>
        public XcFloorInfo(int levelId, int num, string name, double stroey, double bottomEleveation, string remark, XcCalProperty calProperty, XcProjectInfo xcProjectInfo)
        {
            // The six plain values are stored as given. Remark is empty when the floor is built by
            // InitSettingInfo.
            this.LevelId = levelId;
            this.Num = num;
            this.Name = name;
            this.Stroey = stroey;
            this.BottomElevation = bottomEleveation;
            this.Remark = remark;

            // Each element category gets its own XcFloorRebarSetting built from the shared
            // calculator properties and project info. A null calProperty throws here.
            this.Base = new XcFloorRebarSetting(calProperty.CalculatorProperty, EnmElemType.Base, TableTypeEnum.Base, xcProjectInfo);
            // 一期承台梁，二期基础联系梁
            this.BaseBeam = new XcFloorRebarSetting(calProperty.CalculatorProperty, EnmElemType.BaseBeam, TableTypeEnum.BaseBeam, xcProjectInfo);
            this.FramBeam = new XcFloorRebarSetting(calProperty.CalculatorProperty, EnmElemType.FramBeam, TableTypeEnum.FramBeam, xcProjectInfo);
            this.NoFramBase = new XcFloorRebarSetting(calProperty.CalculatorProperty, EnmElemType.NoFramBase, TableTypeEnum.NoFramBase, xcProjectInfo);
            this.Column = new XcFloorRebarSetting(calProperty.CalculatorProperty, EnmElemType.Column, TableTypeEnum.Column, xcProjectInfo);
            this.Slab = new XcFloorRebarSetting(calProperty.CalculatorProperty, EnmElemType.Slab, TableTypeEnum.Slab, xcProjectInfo);
            this.Wall = new XcFloorRebarSetting(calProperty.CalculatorProperty, EnmElemType.Wall, TableTypeEnum.Wall, xcProjectInfo);
            this.WallBeam = new XcFloorRebarSetting(calProperty.CalculatorProperty, EnmElemType.WallBeam, TableTypeEnum.WallBeam, xcProjectInfo);
            this.WallColumn = new XcFloorRebarSetting(calProperty.CalculatorProperty, EnmElemType.WallColumn, TableTypeEnum.WallColumn, xcProjectInfo);
            this.RingBeam = new XcFloorRebarSetting(calProperty.CalculatorProperty, EnmElemType.RingBeam, TableTypeEnum.RingBeam, xcProjectInfo);
            this.TieColumn = new XcFloorRebarSetting(calProperty.CalculatorProperty, EnmElemType.TieColumn, TableTypeEnum.TieColumn, xcProjectInfo);
            // The Other category is the only one built with a null calculator property.
            this.Other = new XcFloorRebarSetting(null, EnmElemType.Other, TableTypeEnum.Other, xcProjectInfo);
        }

        /// <summary>
        /// LevelId holds the integer id of the Revit level the floor came from, as InitSettingInfo
        /// sets it.
        /// </summary>
        [System.ComponentModel.DisplayName("楼层标高")]
        public int LevelId { get; set; }

        [System.ComponentModel.DisplayName("楼层编号")]
        public int Num { get; set; }

        [System.ComponentModel.DisplayName("楼层名称")]
        public string Name { get; set; }

        /// <summary>
        /// The storey height is 0 for the highest floor, because there is no level above it.
        /// </summary>
        [System.ComponentModel.DisplayName("层高")]
        public double Stroey { get; set; }

        [System.ComponentModel.DisplayName("底标高")]
        public double BottomElevation { get; set; }

        [System.ComponentModel.DisplayName("备注")]
        public string Remark { get; set; }

        /// <summary>
        /// The constructor sets neither of these two flags, so both stay false until assigned.
        /// </summary>
        [System.ComponentModel.DisplayName("首层")]
        public bool IsFirstFloor { get; set; } = false;

        [System.ComponentModel.DisplayName("嵌固部位")]
        public bool IsBuildIn { get; set; } = false;

        [System.ComponentModel.DisplayName("基础")]
        public XcFloorRebarSetting Base { get; set; }

        [System.ComponentModel.DisplayName("基础承台梁")]
        public XcFloorRebarSetting BaseBeam { get; set; }

        [System.ComponentModel.DisplayName("框架梁")]
        public XcFloorRebarSetting FramBeam { get; set; }

        [System.ComponentModel.DisplayName("非框架梁")]
        public XcFloorRebarSetting NoFramBase { get; set; }

        [System.ComponentModel.DisplayName("柱")]
        public XcFloorRebarSetting Column { get; set; }

        [System.ComponentModel.DisplayName("现浇板")]
        public XcFloorRebarSetting Slab { get; set; }

        [System.ComponentModel.DisplayName("剪力墙")]
        public XcFloorRebarSetting Wall { get; set; }

        [System.ComponentModel.DisplayName("墙梁")]
        public XcFloorRebarSetting WallBeam { get; set; }

        [System.ComponentModel.DisplayName("墙柱")]
        public XcFloorRebarSetting WallColumn { get; set; }

        [System.ComponentModel.DisplayName("圈梁")]
        public XcFloorRebarSetting RingBeam { get; set; }

        [System.ComponentModel.DisplayName("构造柱")]
        public XcFloorRebarSetting TieColumn { get; set; }

        [System.ComponentModel.DisplayName("其他")]
        public XcFloorRebarSetting Other { get; set; }
    }
}
