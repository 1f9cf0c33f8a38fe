/*
 * Holds one rebar record as a flat set of properties and builds such records from a schedule
 * table. FromDatatable walks each DataRow, looks up each known Chinese column header in
 * ColumnProperties, and writes the cell into the matching property by reflection, converting it to
 * that property's type. The string indexer reads the shape edge lengths by letter, also through
 * reflection, so LengthA through LengthR can be fetched by position. ConvertModel in the
 * curved-container class fills most of the shape, hook and count properties from its own fields
 * and keeps a reference back to that source in RebarShapeData.
 */
using RENLATIA.Common.Revit.Model.Rebar;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Runtime.CompilerServices;


namespace RENLATIA.Common.Revit
{
    /// <summary>
    /// Most properties up to Texts, and the four hook properties, use explicit backing fields whose
    /// accessors carry NoInlining; the later members are auto-properties. Apart from JIT inlining,
    /// both forms behave as ordinary get/set properties, and reflection in FromDatatable and the
    /// indexer finds them alike.
    /// </summary>
    public class RalvoZaDB
    {
        /// <summary>
        /// 配筋集合GUID
        /// </summary>
        public string UniqueId { get; set; }
        /// <summary>
        /// Backing field for HostID. Its getter copies Etid into this field and returns that value,
        /// so a read yields Etid rather than what the setter last stored.
        /// </summary>
        private int _hostid;
        /// <summary>
        /// 主体构件ID
        /// </summary>
        public int HostID { [MethodImpl(MethodImplOptions.NoInlining)] get => this._hostid = this.Etid; [MethodImpl(MethodImplOptions.NoInlining)] set => this._hostid = value; }
        private int _rebarid;
        /// <summary>
        /// 配筋集ID
        /// </summary>
        public int RebarID { [MethodImpl(MethodImplOptions.NoInlining)] get => this._rebarid;[MethodImpl(MethodImplOptions.NoInlining)] set => this._rebarid = value; }
        /// <summary>
        /// ConvertModel stores here the array length multiplied by SysConfigModel.NUMBER_FOOT and
        /// rounded to a whole number, not the raw internal value.
        /// </summary>
        private double _arraylength;
        /// <summary>
        /// 阵列长度
        /// </summary>
        public double ArrayLength { [MethodImpl(MethodImplOptions.NoInlining)] get => this._arraylength;[MethodImpl(MethodImplOptions.NoInlining)] set => this._arraylength = value; }
        /// <summary>
        /// ConvertModel fills this as curves × bars per curve × layers; for example, 3 curves of 10
        /// bars in 2 layers gives 60.
        /// </summary>
        private int _barcount;
        /// <summary>
        /// 根数
        /// </summary>
        public int BarCount{ [MethodImpl(MethodImplOptions.NoInlining)] get => this._barcount;
            [MethodImpl(MethodImplOptions.NoInlining)] set =>
            this._barcount = value;
        }
        /// <summary>
        /// Integer diameter. ConvertModel casts its double diameter, which drops the fraction, so
        /// 12.7 is stored as 12.
        /// </summary>
        private int _BarDiameter;
        /// <summary>
        /// 钢筋直径
        /// </summary>
        public int BarDiameter
        { [MethodImpl(MethodImplOptions.NoInlining)] get => this._BarDiameter;
            [MethodImpl(MethodImplOptions.NoInlining)] set =>
            this._BarDiameter = value;
        }

        private string _BarGrade;
        /// <summary>
        /// 钢材等级
        /// </summary>
        public string BarGrade
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => this._BarGrade;
            [MethodImpl(MethodImplOptions.NoInlining)] set =>
            this._BarGrade = value;
        }
        /// <summary>
        /// Integer value; nothing in the shown code assigns it.
        /// </summary>
        private int _EncLength;
        /// <summary>
        /// 保护层厚度
        /// </summary>
        public int EncLength { [MethodImpl(MethodImplOptions.NoInlining)] get => this._EncLength;
            [MethodImpl(MethodImplOptions.NoInlining)] set =>
            this._EncLength = value;
        }

        private double _calculatelength;
        /// <summary>
        /// 计算长度
        /// </summary>
        public double CalculateLength { [MethodImpl(MethodImplOptions.NoInlining)] get => this._calculatelength;
            [MethodImpl(MethodImplOptions.NoInlining)] set =>
            this._calculatelength = value;
        }
        /// <summary>
        /// ConvertModel writes a number as text here: the curve length cut to an integer, times the
        /// array length.
        /// </summary>
        private string _description;
        /// <summary>
        /// 描述
        /// </summary>
        public string Description { [MethodImpl(MethodImplOptions.NoInlining)] get => this._description;
            [MethodImpl(MethodImplOptions.NoInlining)] set =>
            this._description = value;
        }
        private string _formula;
        /// <summary>
        /// 编辑之后的公式
        /// </summary>
        public string Formula { [MethodImpl(MethodImplOptions.NoInlining)] get => this._formula;
            [MethodImpl(MethodImplOptions.NoInlining)] set =>
            this._formula = value;
        }
        /// <summary>
        /// Integer shape code for the end hook; ConvertModel copies it from endHookType.
        /// </summary>
        private int _hooktypee;
        /// <summary>
        /// 末端弯钩形状
        /// </summary>
        public int HookTypeE
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => this._hooktypee;
            [MethodImpl(MethodImplOptions.NoInlining)] set =>
            this._hooktypee = value;
        }
        /// <summary>
        /// Integer shape code for the start hook; ConvertModel copies it from startHookType.
        /// </summary>
        private int _hooktypes;
        /// <summary>
        /// 始端弯钩形状
        /// </summary>
        public int HookTypeS { [MethodImpl(MethodImplOptions.NoInlining)] get => this._hooktypes;
            [MethodImpl(MethodImplOptions.NoInlining)] set => 
            this._hooktypes = value; }
        private bool _isincludefirstbar;
        /// <summary>
        /// 包含首根钢筋为true,否则false
        /// </summary>
        public bool IsIncludeFirstBar { [MethodImpl(MethodImplOptions.NoInlining)] get => this._isincludefirstbar;
            [MethodImpl(MethodImplOptions.NoInlining)] set =>
            this._isincludefirstbar = value;
        }
        private bool _isincludelastbar;
        /// <summary>
        /// 包含最后一根钢筋为true,否则false
        /// </summary>
        public bool IsIncludeLastBar { [MethodImpl(MethodImplOptions.NoInlining)] get => this._isincludelastbar;
            [MethodImpl(MethodImplOptions.NoInlining)] set =>
            this._isincludelastbar = value;
        }
        /// <summary>
        /// LengthA through LengthK use backing fields while LengthL through LengthR are
        /// auto-properties; the indexer reaches all of them by name, so the storage form does not
        /// affect lookup by letter.
        /// </summary>
        private double _lengtha;
        /// <summary>
        /// A边长
        /// </summary>
        public double LengthA
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => this._lengtha;
            [MethodImpl(MethodImplOptions.NoInlining)] set =>
            this._lengtha = value;
        }
        private double _lengthb;
        /// <summary>
        /// B边长
        /// </summary>
        public double LengthB
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => this._lengthb;
            [MethodImpl(MethodImplOptions.NoInlining)] set =>
            this._lengthb = value;
        }
        private double _lengthc;
        /// <summary>
        /// C边长
        /// </summary>
        public double LengthC
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => this._lengthc;
            [MethodImpl(MethodImplOptions.NoInlining)] set =>
            this._lengthc = value;
        }
        private double _lengthd;
        /// <summary>
        /// D边长
        /// </summary>
        public double LengthD
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => this._lengthd;
            [MethodImpl(MethodImplOptions.NoInlining)] set =>
            this._lengthd = value;
        }
        private double _lengthe;
        /// <summary>
        /// E边长
        /// </summary>
        public double LengthE
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => this._lengthe;
            [MethodImpl(MethodImplOptions.NoInlining)] set =>
            this._lengthe = value;
        }
        private double _lengthf;
        /// <summary>
        /// F边长
        /// </summary>
        public double LengthF
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => this._lengthf;
            [MethodImpl(MethodImplOptions.NoInlining)] set =>
            this._lengthf = value;
        }
        private double _lengthg;
        /// <summary>
        /// G边长
        /// </summary>
        public double LengthG
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => this._lengthg;
            [MethodImpl(MethodImplOptions.NoInlining)] set =>
            this._lengthg = value;
        }
        private double _lengthh;
        /// <summary>
        /// H边长
        /// </summary>
        public double LengthH
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => this._lengthh;
            [MethodImpl(MethodImplOptions.NoInlining)] set =>
            this._lengthh = value;
        }
        private double _lengthi;
        /// <summary>
        /// I边长
        /// </summary>
        public double LengthI
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => this._lengthi;
            [MethodImpl(MethodImplOptions.NoInlining)] set =>
            this._lengthi = value;
        }
        private double _lengthj;
        /// <summary>
        /// J边长
        /// </summary>
        public double LengthJ
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => this._lengthj;
            [MethodImpl(MethodImplOptions.NoInlining)] set =>
            this._lengthj = value;
        }
        private double _lengthk;
        /// <summary>
        /// K边长
        /// </summary>
        public double LengthK
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => this._lengthk;
            [MethodImpl(MethodImplOptions.NoInlining)] set =>
            this._lengthk = value;
        }
        /// <summary>
        /// L边长
        /// </summary>
        public double LengthL { get; set; }
        /// <summary>
        /// M边长
        /// </summary>
        public double LengthM { get; set; }
        /// <summary>
        /// N边长
        /// </summary>
        public double LengthN { get; set; }
        /// <summary>
        /// O边长
        /// </summary>
        public double LengthO { get; set; }
        /// <summary>
        /// P边长
        /// </summary>
        public double LengthP { get; set; }
        /// <summary>
        /// Q边长
        /// </summary>
        public double LengthQ { get; set; }
        /// <summary>
        /// R边长
        /// </summary>
        public double LengthR { get; set; }
        private string _name;
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { [MethodImpl(MethodImplOptions.NoInlining)] get => this._name;
            [MethodImpl(MethodImplOptions.NoInlining)] set =>
            this._name = value;
        }
        /// <summary>
        /// ConvertModel fills this with the ToString text of its source's Origin, so the format is
        /// whatever that member's ToString produces.
        /// </summary>
        private string _origin;
        /// <summary>
        /// 钢筋图标注外接矩形坐标点与钢筋点位置关系 json格式
        /// </summary>
        public string Origin { [MethodImpl(MethodImplOptions.NoInlining)] get => this._origin;
            [MethodImpl(MethodImplOptions.NoInlining)] set =>
            this._origin = value;
        }
        private string _shape;
        /// <summary>
        /// 钢筋形状
        /// </summary>
        public string Shape { [MethodImpl(MethodImplOptions.NoInlining)] get => this._shape;
            [MethodImpl(MethodImplOptions.NoInlining)] set =>
            this._shape = value;
        }

        /// <summary>
        /// Holds a vector as text; ConvertModel fills XVec and YVec from the ToString of its
        /// source's XVec and YVec.
        /// </summary>
        private string _xvec;
        /// <summary>
        /// X轴向量
        /// </summary>
        public string XVec { [MethodImpl(MethodImplOptions.NoInlining)] get => this._xvec;
            [MethodImpl(MethodImplOptions.NoInlining)] set =>
            this._xvec = value;
        }
        private string _yvec;
        /// <summary>
        /// Y轴向量
        /// </summary>
        public string YVec { [MethodImpl(MethodImplOptions.NoInlining)] get => this._yvec;
            [MethodImpl(MethodImplOptions.NoInlining)] set =>
            this._yvec = value;
        }
        /// <summary>
        /// ConvertModel copies the source's Remark string here.
        /// </summary>
        private string _texts;
        /// <summary>
        /// 钢筋图标注文本
        /// </summary>
        public string Texts { [MethodImpl(MethodImplOptions.NoInlining)] get => this._texts;
            [MethodImpl(MethodImplOptions.NoInlining)] set =>
            this._texts = value;
        }



         /// <summary>
        /// 弯钩长度(起始点)
        /// </summary>
        public double StartHookLength
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this.startHookLength;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set =>
            this.startHookLength = value;
        }
        /// <summary>
        /// 弯钩角度(起始点)
        /// </summary>
        public double StartHookAngle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => startHookAngle;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set =>
    startHookAngle = value;
        }

        /// <summary>
        /// 弯钩长度(结束点)
        /// </summary>
        public double EndHookLength
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => endHookLength;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set =>
       endHookLength = value;
        }
        /// <summary>
        /// Backing fields for the four hook properties. They are declared after the properties that
        /// use them, which C# allows because member order inside a class does not matter.
        /// </summary>
        private double startHookLength;
        private double startHookAngle;
        private double endHookLength;
        private double endHookAngle;
        /// <summary>
        /// 弯钩角度(结束点)
        /// </summary>
        public double EndHookAngle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => endHookAngle;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => endHookAngle = value;
        }
        /// <summary>
        /// 钢筋角度信息。存数据格式是String
        /// </summary>
        public string AngleInfo { get; set; }
        /// <summary>
        /// 构件类型：梁、柱、墙
        /// </summary>
        public string RebarCategory { get; set; }
        /// <summary>
        /// 钢筋间距
        /// </summary>
        public double RebarSpace { get; set; }
        /// <summary>
        /// 关联外键
        /// </summary>
        public int RelationId { get; set; }
        /// <summary>
        /// 始端弯钩排列方向
        /// </summary>
        public int StartHookDirection { get; set; }
        /// <summary>
        /// 末端弯钩排列方向
        /// </summary>
        public int EndHookDirection { get; set; }
        /// <summary>
        /// 起始节点名称
        /// </summary>
        public string StartNodeName { get; set; }
        /// <summary>
        /// 结束节点名称
        /// </summary>
        public string EndNodeName { get; set; }

        /// <summary>
        /// 钢筋简图
        /// </summary>
        public string RebarSketchImage { get; set; }
        /// <summary>
        /// 单位质量
        /// </summary>
        public double SingleWeight { get; set; }
        /// <summary>
        /// 配筋或搭接(指钢筋是否搭接，绑扎搭接或焊接)
        /// </summary>
        public string Laped { get; set; }
        /// <summary>
        /// 配筋模式
        /// </summary>
        public string LapMode { get; set; }
        /// <summary>
        /// 钢筋的总重量
        /// </summary>
        public double RebarTotalWeight { get; set; }
        /// <summary>
        /// 线型钢筋(或曲线钢筋)的型状码
        /// </summary>
        public string XlShape { get; set; }
        /// <summary>
        /// 总长
        /// </summary>
        public double TotalLen { get; set; }
        /// <summary>
        /// 楼层名称
        /// </summary>
        public string LevelName { get; set; }
        /// <summary>
        /// 标高
        /// </summary>
        public double LevelElevation { get; set; }
        /// <summary>
        /// 构件编号
        /// </summary>
        public string EtCode { get; set; }
        /// <summary>
        /// 构件类型
        /// </summary>
        public string EtType { get; set; }
        /// <summary>
        /// 构件图号
        /// </summary>
        public string EtName { get; set; }

        /// <summary>
        /// Count stored as a long, unlike the int counts elsewhere in this record; no shown code
        /// sets it.
        /// </summary>
        public long JointCount { get; set; }
        /// <summary>
        /// 钢筋分组属性
        /// </summary>
        public string Group { get; set; }

        /// <summary>
        /// HostID's getter returns this value and also writes it into _hostid.
        /// </summary>
        public int Etid { get; set; }
        /// <summary>
        /// 钢筋节点ID
        /// </summary>
        public Guid NodeID { get; set; }

        /// <summary>
        /// 钢筋形状属性信息
        /// </summary>
        public XcBaseRebarData RebarShapeData;

        /// <summary>
        /// 行所属的程序对象（双击定位时为 UIApplication）
        /// </summary>
        public object Document { get; set; }

        /// <summary>
        /// 行对应的图元ID
        /// </summary>
        public ElementId ElementID { get; set; }

        #region 钢筋明细表 DBJingFa 的列
        /// <summary>
        /// 构件ID
        /// </summary>
        public int HostId { get; set; }
        /// <summary>
        /// 构件唯一ID
        /// </summary>
        public string HostUniqeId { get; set; }
        /// <summary>
        /// 构件名称
        /// </summary>
        public string HostName { get; set; }
        /// <summary>
        /// 构件长度
        /// </summary>
        public double HostLength { get; set; }
        /// <summary>
        /// 构件高度
        /// </summary>
        public double HostHeight { get; set; }
        /// <summary>
        /// 构件厚度
        /// </summary>
        public double HostThickness { get; set; }
        /// <summary>
        /// 楼层名称
        /// </summary>
        public string LevelNum { get; set; }
        /// <summary>
        /// 钢筋名称
        /// </summary>
        public string RebarName { get; set; }
        /// <summary>
        /// 钢筋直径
        /// </summary>
        public double RebarDiameter { get; set; }
        /// <summary>
        /// 钢筋分布类型
        /// </summary>
        public int Module { get; set; }
        /// <summary>
        /// 钢筋唯一ID
        /// </summary>
        public string RebarUniqeId { get; set; }
        /// <summary>
        /// 钢筋根数
        /// </summary>
        public int RebarCount { get; set; }
        /// <summary>
        /// 计算方式
        /// </summary>
        public int Type { get; set; }
        /// <summary>
        /// 钢筋计算长度
        /// </summary>
        public double CalRebarLength { get; set; }
        /// <summary>
        /// 钢筋长度
        /// </summary>
        public double RebarLength { get; set; }
        /// <summary>
        /// 钢筋初始长度
        /// </summary>
        public double OrginalRebarLength { get; set; }
        /// <summary>
        /// 钢筋结构长度
        /// </summary>
        public double StructuralRebarLength { get; set; }
        /// <summary>
        /// 指北针角度
        /// </summary>
        public double Angle { get; set; }
        /// <summary>
        /// 构件类别
        /// </summary>
        public string ConstructionPartType { get; set; }

        /// <summary>
        /// 明细表列名与属性名
        /// </summary>
        private static readonly Dictionary<string, string> ColumnProperties = new Dictionary<string, string>
        {
            { "构件ID", nameof(HostId) }, { "构件唯一ID", nameof(HostUniqeId) }, { "构件名称", nameof(HostName) },
            { "构件长度", nameof(HostLength) }, { "构件高度", nameof(HostHeight) }, { "构件厚度", nameof(HostThickness) },
            { "楼层名称", nameof(LevelNum) }, { "钢筋名称", nameof(RebarName) }, { "钢筋间距", nameof(RebarSpace) },
            { "钢筋直径", nameof(RebarDiameter) }, { "钢筋分布类型", nameof(Module) }, { "钢筋唯一ID", nameof(RebarUniqeId) },
            { "钢筋根数", nameof(RebarCount) }, { "计算方式", nameof(Type) }, { "钢筋计算长度", nameof(CalRebarLength) },
            { "钢筋长度", nameof(RebarLength) }, { "钢筋初始长度", nameof(OrginalRebarLength) }, { "钢筋结构长度", nameof(StructuralRebarLength) },
            { "指北针角度", nameof(Angle) }, { "构件类别", nameof(ConstructionPartType) }, { "钢筋ID", nameof(RebarID) }
        };

        /// <summary>
        /// 明细表的每一行转为一条记录；表中没有的列、空值保持默认
        /// </summary>
        public static List<RalvoZaDB> FromDatatable(DataTable dt)
        {
            // Empty list, returned unchanged when the table is null or has no rows.
            var list = new List<RalvoZaDB>();
            if (dt == null)
            {
                return list;
            }
            // One record per row, in the table's row order, including rows whose mapped cells are
            // all missing or null.
            foreach (DataRow row in dt.Rows)
            {
                var db = new RalvoZaDB();
                // ColumnProperties maps header text to property names: "构件ID" goes to HostId (not
                // HostID), "钢筋ID" to RebarID, and "钢筋间距" to RebarSpace. Headers not in this
                // dictionary are ignored.
                foreach (var pair in ColumnProperties)
                {
                    // A column absent from the table, or a DBNull cell, leaves the property at its
                    // default (0, false or null), so partial tables still load.
                    if (!dt.Columns.Contains(pair.Key) || row[pair.Key] == DBNull.Value)
                    {
                        continue;
                    }
                    // GetProperty matches names case-sensitively by default, so "HostId" resolves
                    // to the auto-property and not to HostID.
                    var property = typeof(RalvoZaDB).GetProperty(pair.Value);
                    // Convert.ChangeType with the invariant culture turns the cell into the
                    // property type. A double cell 2.5 into an int property becomes 2, because
                    // rounding goes to the nearest even integer. A text cell such as "12.5" parses
                    // with a dot as decimal point, and a value that cannot be converted throws and
                    // ends the whole load.
                    property.SetValue(db, Convert.ChangeType(row[pair.Key], property.PropertyType, CultureInfo.InvariantCulture), null);
                }
                list.Add(db);
            }
            return list;
        }
        #endregion

        /// <summary>
        /// Maps index to a letter by adding it to 'A': 0 reads LengthA, 11 reads LengthL, 17 reads
        /// LengthR. Any index without a matching property, such as 18 ("LengthS") or -1
        /// ("Length@"), gives null. The result is the double's ToString in the current culture.
        /// </summary>
        public string this[int index] => GetType().GetProperty("Length" + (char)('A' + index))?.GetValue(this, null)?.ToString();
    }
}
