/*
 * Maps a YJK section record onto named properties: the shared StartPosWrapper holds the header's
 * int32 slots, Index0 to Index10, and the decoded strings, and each property reads or writes one
 * of them. Some properties share a slot: CustomName with KindName, CustomNameBlackCout with
 * KindNameCout, and SectionNameBlackCout with KindNameBlackCout, so setting one changes the other.
 * SectionType chooses both the MessageStart offset and, in CreateSection, the wrapper subclass,
 * which is built over the same _Start. _Start must therefore be filled from a read record before
 * CreateSection is called.
 */
using RENLATIA.SydeTro.Material;
using RENLATIA.SydeTro.Section;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.YJK
{
    partial class SectionWrapper : ElementWrapper
    {
        /// <summary>
        /// Every mapped property and Size go through this block, so it must be assigned before any
        /// of them is used.
        /// </summary>
        public StartPosWrapper _Start;
        /// <summary>
        /// Byte length of the common header (the int32 slots Index0 to Index10): the fields of a
        /// section kind start this far after the record's start.
        /// </summary>
        public const int headerLength = 44;
        #region 属性
        /// <summary>
        /// 文字串
        /// </summary>
        public override int Size => _Start.Count;
        /// <summary>
        /// 文字串数量
        /// </summary>
        public int Num
        {
            get => _Start.Index0;
            set => _Start.Index0 = value;
        }
        /// <summary>
        /// 序号
        /// </summary>
        public int Id
        {
            get => _Start.Index1;
            set => _Start.Index1 = value;
        }
        /// <summary>
        /// 分类名索引第一位
        /// </summary>
        public int Name1
        {
            get => _Start.Index2;
            set => _Start.Index2 = value;
        }
        /// <summary>
        /// 分类名索引第二位
        /// </summary>
        public int Name2
        {
            get => _Start.Index3;
            set => _Start.Index3 = value;
        }
        /// <summary>
        /// CustomName的文字个数
        /// </summary>
        public int CustomNameCout
        {
            get => _Start.Index5;
            set => _Start.Index5 = value;
        }
        /// <summary>
        /// CustomName的黑色背景文字个数
        /// </summary>
        public int CustomNameBlackCout
        {
            // This is the same Index7 slot as KindNameCout.
            get => _Start.Index7;
            set => _Start.Index7 = value;
        }
        /// <summary>
        /// CustomName对应的黑色背景文字串，每个字母前会有一字节的0x04
        /// </summary>
        public string CustomName
        {
            // This is the same Item0 slot as KindName.
            get => _Start.Item0;
            set => _Start.Item0 = value;
        }
        /// <summary>
        /// Section的名称的文字个数
        /// </summary>
        public int SectionNameCout
        {
            get => _Start.Index6;
            set => _Start.Index6 = value;
        }
        /// <summary>
        /// Section的名称的黑色背景文字个数
        /// </summary>
        public int SectionNameBlackCout
        {
            // This is the same Index8 slot as KindNameBlackCout.
            get => _Start.Index8;
            set => _Start.Index8 = value;
        }
        /// <summary>
        /// Section的名称对应的黑色背景文字串，每个字母前会有一字节的0x04
        /// </summary>
        public string SectionName
        {
            get => _Start.Item2;
            set => _Start.Item2 = value;
        }
        /// <summary>
        /// 分类名索引第三位
        /// </summary>
        public int Name3
        {
            // Name3 is stored in Index4, between Name2 (Index3) and CustomNameCout (Index5).
            get => _Start.Index4;
            set => _Start.Index4 = value;
        }
        /// <summary>
        /// KindName的文字个数
        /// </summary>
        public int KindNameCout
        {
            // This is the same slot as CustomNameBlackCout, so the two always hold the same value.
            get => _Start.Index7;
            set => _Start.Index7 = value;
        }
        /// <summary>
        /// KindName的黑色背景文字个数
        /// </summary>
        public int KindNameBlackCout
        {
            get => _Start.Index8;
            set => _Start.Index8 = value;
        }
        /// <summary>
        /// 矩形柱对应的文字串，每个字母前会有一字节的0x04
        /// </summary>
        public string KindName
        {
            // This is the same Item0 slot as CustomName.
            get => _Start.Item0;
            set => _Start.Item0 = value;
        }
        /// <summary>
        /// 其他信息起始位
        /// </summary>
        public int MessageStart
        {
            get
            {
                // The offset depends on the section type and, for most steel kinds, grows by 2
                // when CustomName is longer than 2 characters.
                switch ((YJKSectionType)SectionType)
                {
                    case YJKSectionType.阵混凝土:
                    case YJKSectionType.弧形混凝土:
                        {
                            return 10;
                        }
                    case YJKSectionType.钢管钢筋混凝土:
                        {
                            return 12;
                        }
                    case YJKSectionType.矩形钢筋混凝土柱:
                        {
                            // CustomName and KindName are the same string here, so the test is
                            // CustomName longer than 1: "K1" gives 18 and "K" gives 16.
                            return CustomName.Length > 1 && KindName.Length > 1? 18:16;
                        }
                    case YJKSectionType.型钢混凝土柱:
                        {
                            return 16;
                        }
                    case YJKSectionType.HN型钢:
                    case YJKSectionType.H型钢:
                    case YJKSectionType.T形钢:
                    case YJKSectionType.等边角钢:
                    case YJKSectionType.不等边角钢:
                    case YJKSectionType.钢管:
                    case YJKSectionType.空试面积:
                    case YJKSectionType.实腹式组合:
                        {
                            // For example, an H型钢 named "ABC" gives 20, and one named "AB" gives
                            // 18.
                            return CustomName.Length > 2 ? 20 : 18;
                        }
                    case YJKSectionType.矩形钢管柱:
                    case YJKSectionType.轧制箱形:
                    case YJKSectionType.方管:
                    case YJKSectionType.扁钢:
                    case YJKSectionType.H型全钢:
                    case YJKSectionType.冷弯槽钢:
                    case YJKSectionType.H型钢梁:
                    case YJKSectionType.游离S:
                    case YJKSectionType.格构式组合:
                    case YJKSectionType.焊接箱型:
                    case YJKSectionType.Z形钢:
                    case YJKSectionType.冷弯卷边槽钢:
                    case YJKSectionType.冷弯卷边Z形钢:
                        {
                            // These kinds follow the same rule, starting 2 higher: 22 with a long
                            // name, 20 otherwise.
                            return CustomName.Length > 2 ? 22 : 20;
                        }
                    case YJKSectionType.不对称钢管混凝土:
                    case YJKSectionType.矩形FKS:
                        {
                            return CustomName.Length > 2 ? 24 : 22;
                        }
                    case YJKSectionType.等边双角钢:
                    case YJKSectionType.不等边双角钢:
                    case YJKSectionType.冷弯薄壁卷边角钢:
                    case YJKSectionType.DT型钢:
                    case YJKSectionType.双高频焊H型钢:
                    case YJKSectionType.上翼缘加厚H型钢:
                    case YJKSectionType.冷弯加厚方管:
                    case YJKSectionType.高频电阻焊方管:
                    case YJKSectionType.无缝钢管带肋钢管混凝土柱:
                    case YJKSectionType.焊接钢管带肋钢管混凝土柱:
                    case YJKSectionType.离心高密度超高强混凝土:
                    case YJKSectionType.荷载型短管钢管混凝土柱:
                    case YJKSectionType.无缝钢管自密实混凝土柱:
                    case YJKSectionType.焊接钢管自密实混凝土柱:
                        {
                            return CustomName.Length > 2 ? 26 : 24;
                        }
                    case YJKSectionType.T形双角钢:
                        {
                            return CustomName.Length > 2 ? 28 : 26;
                        }
                    case YJKSectionType.十字形双角钢:
                        {
                            return CustomName.Length > 2 ? 30 : 28;
                        }
                    case YJKSectionType.坐标格式:
                        {
                            return CustomName.Length > 2 ? 34 : 32;
                        }
                    case YJKSectionType.菱形钢:
                        {
                            // 菱形钢 is fixed at 40, whatever its name.
                            return 40;
                        }
                    case YJKSectionType.现浇矩形桁架钢筋混凝土板:
                        {
                            return 22;
                        }
                }
                // Any type not listed, 薄壁方管 for example, gets 24.
                return 24;
            }
        }
        /// <summary>
        /// 截面类型
        /// </summary>
        public int SectionType
        {
            // CreateSection and MessageStart both switch on this slot, cast to YJKSectionType.
            get => _Start.Index9;
            set => _Start.Index9 = value;
        }
        /// <summary>
        /// 材料索引
        /// </summary>
        public int Material
        {
            // RectSectionWrapper casts this index straight to MaterialType.
            get => _Start.Index10;
            set => _Start.Index10 = value;
        }     
        /// <summary>
        /// 单元编号: the label the section carries (its custom name), which heads its description.
        /// </summary>
        public string 单元编号 => CustomName;
        /// <summary>
        /// 截面特征值
        /// </summary>
        public SydeTro.Section.SectionBase Section=> SectionBase;
        /// <summary>
        /// 截面材料类型
        /// </summary>
        public virtual RENLATIA.SydeTro.Material.MaterialType MaterialType { get; set; }
        /// <summary>
        /// 截面特征值信息
        /// </summary>
        protected virtual SectionBase SectionBase { get; }

        /// <summary>
        /// 附加角度
        /// </summary>
        public double AddtionalAngle { get; set; }

        /// <summary>
        /// 附加Y向偏移
        /// </summary>
        public double AddtionalOffsetY { get; set; }
        #endregion

        /// <summary>
        /// Does not set _Start, so Size and the mapped properties need it assigned before use.
        /// </summary>
        public SectionWrapper():base()
        {

        }
        /// <summary>
        /// nStartPos is passed on by ref, but its advances stay inside this constructor.
        /// </summary>
        public SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, ref nStartPos, version)
        {
        }

        public SectionWrapper(byte[] sign, StartPosWrapper start) : base(sign)
        {
            _Start = start;
        }

        /// <summary>
        /// A section read from the start block of the record that was first read as a plain section.
        /// </summary>
        public SectionWrapper(StartPosWrapper start, YJKVersion version) : base(start, version)
        {
            // The new wrapper sees the same header slots as the one it was read from.
            _Start = start;
        }

        private SL形SectionWrapper CreateSSection(byte[] data, int nPos, YJKVersion version)
        {
            // The SL形 wrapper shares _Start, so it reads this record's header.
            return new SL形SectionWrapper(_Start, version);
        }
        private 实腹组合SectionWrapper CreateSolidSection(byte[] data, int nPos, YJKVersion version)
        {
            return new 实腹组合SectionWrapper(_Start, version);
        }
        private 格构式组合SectionWrapper CreateLatticeSection(byte[] data, int nPos, YJKVersion version)
        {
            return new 格构式组合SectionWrapper(_Start, version);
        }

        private 薄壁型钢SectionWrapper CreateThin_WallSection(byte[] data, int nPos, YJKVersion version)
        {
            return new 薄壁型钢SectionWrapper(_Start, version);
        }
        public SectionWrapper CreateSection(byte[] data, int nPos, YJKVersion version)
        {
            // Thin-walled kinds, the two composite kinds, and 冷弯槽钢 with 游离S get their own wrappers
            // over the shared _Start.
            switch ((YJKSectionType)SectionType)
            {
                case YJKSectionType.冷弯槽钢:
                case YJKSectionType.游离S:
                    {
                        return CreateSSection(data, nPos, version);
                    }
                case YJKSectionType.实腹式组合:
                    {
                        return CreateSolidSection(data, nPos, version);
                    }
                case YJKSectionType.格构式组合:
                    {
                        return CreateLatticeSection(data, nPos, version);
                    }
                case YJKSectionType.薄壁方管:
                case YJKSectionType.冷弯薄壁卷边槽钢:
                case YJKSectionType.Z形钢:
                case YJKSectionType.冷弯薄壁卷边角钢:
                case YJKSectionType.冷弯卷边Z形钢:
                    {
                        return CreateThin_WallSection(data, nPos, version);
                    }
                default:
                    {
                        // Other types read a fresh plain wrapper from data at nPos instead of
                        // reusing _Start.
                        return new SectionWrapper(data, nPos, version);
                    }
            }
        }
    }
}
