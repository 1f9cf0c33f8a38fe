/*
 * Represents a loaded YJK model file as a FileDocument that keeps the raw bytes plus one list per
 * record kind, such as nodes, lines, the sections and positions of columns, beams and walls,
 * slabs, loads, and the End1 to End9 trailing groups. Beside the lists sit single wrappers for the
 * name, blank, solid-line, setting and standard blocks. Load drives reading in a fixed order: it
 * pulls the file into m_data, locates the start offset, determines the version, locates the
 * section bounds, then builds an XmlElementWrapper from the data position of the twenty-first end
 * element. The version found in that pass is kept in m_YJKVersion and exposed through Version.
 */
using System;
using System.Collections.Generic;
using RENLATIA.Common;
using RENLATIA.YJK.Base;

namespace RENLATIA.YJK
{
    class YJKDoc : FileDocument
    {
        /// <summary>
        /// 一般WrapperElement
        /// </summary>
        public List<ElementWrapper> m_Elements;
        /// <summary>
        /// 末尾(End1) WrapperElement
        /// </summary>
        public List<ElementWrapper> m_EndElements;

        /// <summary>
        /// This auto-property has its own backing storage, separate from the public m_Elements
        /// field, so reading it does not return that field's list.
        /// </summary>
        internal List<ElementWrapper> Elements { get; }

        /// <summary>
        /// Load indexes the m_EndElements field, not this property, so putting records into this
        /// list does not change what Load reads.
        /// </summary>
        internal List<ElementWrapper> EndElements { get; }

        /// <summary>
        /// These are single settable wrappers rather than lists, so each slot holds one block
        /// object that a loader can replace outright.
        /// </summary>
        public NamesWrapper Name1s { get; set; }
        public NamesWrapper Name2s { get; set; }

        /// <summary>
        /// Seven BlanksWrapper slots are declared interleaved with the other block wrappers;
        /// because they share one type, code must pick a slot by its name and never by its type.
        /// </summary>
        public BlanksWrapper Blank1s { get; set; }
        public SolidLinesWrapper SolidLines { get; set; }
        public BlanksWrapper Blank2s { get; set; }
        public SettingsWrapper Settings { get; set; }
        public BlanksWrapper Blank3s { get; set; }
        public StandardsWrapper Standards { get; set; }
        public BlanksWrapper Blank4s { get; set; }
        public Standard2sWrapper Standard2s { get; set; }
        public BlanksWrapper Blank5s { get; set; }
        public Standard3sWrapper Standard3s { get; set; }
        public BlanksWrapper Blank6s { get; set; }
        public BlanksWrapper Blank7s { get; set; }
        /// <summary>
        /// 100 总信息
        /// </summary>
        private List<TotalInfoWrapper> m_TotalInfos;
        /// <summary>
        /// 200 规标准层信息
        /// </summary>
        private List<StdLayerInfoWrapper> m_StdLayerInfos;
        /// <summary>
        /// 210 层数据
        /// </summary>
        private List<LayerWrapper> m_Layers;
        /// <summary>
        /// 220 结构模型和PM模型共用的节点数据
        /// </summary>
        private List<NodeWrapper> m_Nodes;
        /// <summary>
        /// 230 结构模型和PM模型共用的杆件数据
        /// </summary>
        private List<LineWrapper> m_Lines;
        /// <summary>
        /// 240 结构模型特有的杆件数据
        /// </summary>
        private List<UniconLineWrapper> m_UniconLines;
        /// <summary>
        /// 300 地上柱截面
        /// </summary>
        private List<SectionWrapper> m_ColumnSections;
        /// <summary>
        /// 310 地上柱布置
        /// </summary>
        private List<ColumnPositionWrapper> m_ColumnPositions;
        /// <summary>
        /// 320 地上梁/地下柱 截面
        /// </summary>
        private List<SectionWrapper> m_BeamSections;
        /// <summary>
        /// 330 地上梁/地下柱 布置
        /// </summary>
        private List<BeamPositionWrapper> m_BeamPositions;
        /// <summary>
        /// 340 墙截面
        /// </summary>
        private List<WallSectionWrapper> m_WallSections;
        /// <summary>
        /// 350 墙布置
        /// </summary>
        private List<WallPositionWrapper> m_WallPositions;

        private List<UnSectionWrapper> m_UnknowSections;

        /// <summary>
        /// 370 楼梯
        /// </summary>
        private List<StairsWrapper> m_Stairss;
        /// <summary>
        /// 380 楼梯布置
        /// </summary>
        private List<StairsPositionWrapper> m_StairsPositions;
        /// <summary>
        /// 390 墙洞口截面
        /// </summary>
        private List<WallHoleSectionWrapper> m_WallHoleSections;
        /// <summary>
        /// 400 墙洞口布置
        /// </summary>
        private List<WallHolePositionWrapper> m_WallHolePositions;
        /// <summary>
        /// 410 斜杆/地下梁 截面
        /// </summary>
        private List<SectionWrapper> m_BraceSections;
        /// <summary>
        /// 420 斜杆/地下梁 布置
        /// </summary>
        private List<BracePositionWrapper> m_BracePositions;
        /// <summary>
        /// 430 次梁/地下梯梁 布置
        /// </summary>
        private List<ChildBeamPositionWrapper> m_ChildBeamPositions;
        /// <summary>
        /// 440 楼板
        /// </summary>
        private List<FloorSlabWrapper> m_FloorSlabs;
        /// <summary>
        /// 13F0 面开洞
        /// </summary>
        private List<PanelHoleSectionWrapper> m_PanelHoleSections;
        /// <summary>
        /// 13F8 面开洞布置
        /// </summary>
        private List<PanelHolePositionWrapper> m_PanelHolePositions;
        /// <summary>
        /// 1200 板截面，找不到的话找										2300
        /// </summary>
        private List<SlabSectionWrapper> m_SlabSections;
        /// <summary>
        /// 1210 板布置，找不到的话找										2305
        /// </summary>
        private List<SlabPositionWrapper> m_SlabPositions;
        /// <summary>
        /// 450 预制板， 预制楼板布置
        /// </summary>
        private List<CoredSlabWrapper> m_CoredSlabs;
        /// <summary>
        /// 460 支墩
        /// </summary>
        private List<CapWrapper> m_Caps;
        /// <summary>
        /// 470 钢牛腿
        /// </summary>
        private List<SteelPlateWrapper> m_SteelPlates;
        /// <summary>
        /// 480 垫块
        /// </summary>
        private List<PolyunitPlateWrapper> m_PolyunitPlates;
        /// <summary>
        /// 500 负荷
        /// </summary>
        private List<LoadWrapper> m_Loads;
        /// <summary>
        /// 510 负荷布置
        /// </summary>
        private List<LoadPositionWrapper> m_LoadPositions;
        /// <summary>
        /// 520 起重荷载截面
        /// </summary>
        private List<HoistWrapper> m_Hoists;
        /// <summary>
        /// 530 起重荷载布置
        /// </summary>
        private List<HoistPositionWrapper> m_HoistPositions;
        /// <summary>
        /// 540 自定义模型
        /// </summary>
        private List<CustomWrapper> m_Customs;
        /// <summary>
        /// 550 多塔空间组合模型 节点
        /// </summary>
        private List<SpaceNodeWrapper> m_SpaceNodes;
        /// <summary>
        /// 560 多塔空间组合模型 杆件
        /// </summary>
        private List<SpaceLineWrapper> m_SpaceLines;
        /// <summary>
        /// 570 多塔空间组合模型 楼面荷载
        /// </summary>
        private List<SpaceLoadWrapper> m_SpaceLoads;
        /// <summary>
        /// 580 多塔空间组合模型 冗余数据
        /// </summary>
        private List<SpaceBraceWrapper> m_SpaceBraces;
        /// <summary>
        /// 610 塔楼结构整体性能系数
        /// </summary>
        private List<End1Wrapper> m_End1s;
        private List<End2Wrapper> m_End2s;
        private List<End3Wrapper> m_End3s;
        /// <summary>
        /// 650 用户修改后如果S1对应的H_PMSAP_Data发生了变化，存储8F1C开始的位置
        /// </summary>
        private List<End4Wrapper> m_End4s;
        /// <summary>
        /// 补充自定义支座
        /// </summary>
        private List<End5Wrapper> m_End5s;
        /// <summary>
        /// 区分程序的类型 kss sls
        /// </summary>
        private List<End6Wrapper> m_End6s;
        /// <summary>
        /// 该程序的版本号 主版本号、次版本号、最小版本号
        /// </summary>
        private List<End7Wrapper> m_End7s;
        /// <summary>
        /// 构件信息，语言，如是否广义层、塔标记号、软件用户号、塔偏转角信息
        /// </summary>
        private List<End8Wrapper> m_End8s;
        /// <summary>
        /// 3D模式下的所有用户截面,根据用户操作可以无限延长 3D模型的单元截面信息
        /// </summary>
        private List<End9Wrapper> m_End9s;

        /// <summary>
        /// Each public list property like this has its own storage, separate from the private m_
        /// field of the same kind, so adding to one does not change the other.
        /// </summary>
        public List<TotalInfoWrapper> TotalInfos { get; }

        public List<StdLayerInfoWrapper> StdLayerInfos { get; }

        public List<LayerWrapper> Layers { get; }

        public List<NodeWrapper> Nodes { get; }

        public List<LineWrapper> Lines { get; }

        public List<UniconLineWrapper> UniconLines { get; }

        public List<SectionWrapper> ColumnSections { get; }

        public List<ColumnPositionWrapper> ColumnPositions { get; }

        public List<SectionWrapper> BeamSections { get; }

        public List<BeamPositionWrapper> BeamPositions { get; }

        public List<WallSectionWrapper> WallSections { get; }

        public List<WallPositionWrapper> WallPositions { get; }

        public List<UnSectionWrapper> UnknowSections { get; }

        /// <summary>
        /// Created together with the document, so Stairss exists and is empty before Load runs; it
        /// uses ElementWrapperList rather than List, as StairsPositions and SpaceNodes also do.
        /// </summary>
        public ElementWrapperList<StairsWrapper> Stairss { get; } = new ElementWrapperList<StairsWrapper>();

        public ElementWrapperList<StairsPositionWrapper> StairsPositions { get; } = new ElementWrapperList<StairsPositionWrapper>();

        public List<WallHoleSectionWrapper> WallHoleSections { get; }

        public List<WallHolePositionWrapper> WallHolePositions { get; }

        public List<SectionWrapper> BraceSections { get; }

        public List<BracePositionWrapper> BracePositions { get; }

        /// <summary>
        /// Brace position delete records, in file order.
        /// </summary>
        public List<BracePositionDeleteWrapper> BracePositionDeletes { get; } = new List<BracePositionDeleteWrapper>();

        /// <summary>
        /// Beam node records that BeamFactory reads, in file order.
        /// </summary>
        public List<ElementWrapper> BeamFactory { get; } = new List<ElementWrapper>();

        /// <summary>
        /// 变截面柱标志 records, and the 变截面柱 delete sign records, in file order.
        /// </summary>
        public List<变截面ColumnWrapper> 变截面ColumnSigns { get; } = new List<变截面ColumnWrapper>();
        /// <summary>
        /// Uses the same wrapper type as 变截面ColumnSigns, so sign records and delete sign records
        /// are told apart only by which of the two lists holds them.
        /// </summary>
        public List<变截面ColumnWrapper> VariableSectionColumnDeleteSigns { get; } = new List<变截面ColumnWrapper>();

        public List<ChildBeamPositionWrapper> ChildBeamPositions { get; }

        public List<FloorSlabWrapper> FloorSlabs { get; }

        public List<PanelHoleSectionWrapper> PanelHoleSections { get; }

        public List<PanelHolePositionWrapper> PanelHolePositions { get; }

        public List<SlabSectionWrapper> SlabSections { get; }

        public List<SlabPositionWrapper> SlabPositions { get; }

        /// <summary>
        /// Like Customs and the other properties with an initializer, this list is created with the
        /// document, so it is empty rather than null until something fills it.
        /// </summary>
        public List<CoredSlabWrapper> CoredSlabs { get; } = new List<CoredSlabWrapper>();

        public List<CapWrapper> Caps { get; }

        public List<SteelPlateWrapper> SteelPlates { get; }

        public List<PolyunitPlateWrapper> PolyunitPlates { get; }

        public List<LoadWrapper> Loads { get; }

        public List<LoadPositionWrapper> LoadPositions { get; }

        public List<HoistWrapper> Hoists { get; }

        public List<HoistPositionWrapper> HoistPositions { get; }

        public List<CustomWrapper> Customs { get; } = new List<CustomWrapper>();

        public ElementWrapperList<SpaceNodeWrapper> SpaceNodes { get; } = new ElementWrapperList<SpaceNodeWrapper>();

        public List<SpaceLineWrapper> SpaceLines { get; }

        public List<SpaceLoadWrapper> SpaceLoads { get; }

        public List<SpaceBraceWrapper> SpaceBraces { get; }

        public EndCountsWrapper EndCounts { get; set; }
        public BlanksWrapper BlankEnd1s { get; set; }
        /// <summary>
        /// The End1s to End9s lists match the private m_End1s to m_End9s fields in type but not in
        /// storage, so filling one set leaves the other unchanged.
        /// </summary>
        public List<End1Wrapper> End1s { get; }

        public List<End2Wrapper> End2s { get; }

        public List<End3Wrapper> End3s { get; }

        public List<End4Wrapper> End4s { get; }

        public List<End5Wrapper> End5s { get; }

        public List<End6Wrapper> End6s { get; }

        public List<End7Wrapper> End7s { get; }

        public List<End8Wrapper> End8s { get; }

        public List<End9Wrapper> End9s { get; }

        /// <summary>
        /// 整个YJK文件中包含的信息起始位
        /// 通过程序代码定位 X5D、L5D
        /// </summary>
        private int _mStartPos;
        /// <summary>
        /// Has its own backing value, separate from _mStartPos; changing that field does not change
        /// what StartPos returns.
        /// </summary>
        public int StartPos { get; }

        /// <summary>
        /// Element的起始位
        /// </summary>
        public int SectionStartPos { get; set; }

        /// <summary>
        /// Element的结束位
        /// </summary>
        public int SectionEndPos { get; set; }
        /// <summary>
        /// Separate from the m_data array that Load fills, so assigning m_data leaves this property
        /// unchanged.
        /// </summary>
        public byte[] Data { get; }
        /// <summary>
        /// Private, so only this class writes it; in the code here only Load does so, from the
        /// result of FindVersion, and until then it holds the type's default.
        /// </summary>
        private YJKVersion m_YJKVersion;
        public YJKVersion Version => m_YJKVersion;
        /// <summary>
        /// The steps run in a set order: the bytes must be in m_data before any locating, and
        /// m_EndElements must hold at least 21 entries by the last line, or the list indexer throws
        /// ArgumentOutOfRangeException, or NullReferenceException if the list is null.
        /// </summary>
        public override void Load()
        {
            // Reads the whole file named by m_strFile into m_data; the XmlElementWrapper built
            // below reads from this same array at an offset.
            m_data = Expender.GetBytesFromFile(m_strFile);
            GetStart();
            // The version found here is passed to the XmlElementWrapper below, so this step must
            // come before that wrapper is built.
            m_YJKVersion = FindVersion();
            GetEnd();
            // Starts reading m_data at the DataPos of the element at index 20 of m_EndElements,
            // using the version found above; the wrapper is held only in the local dqm.
            XmlElementWrapper dqm = new XmlElementWrapper(m_data, m_EndElements[20].DataPos, m_YJKVersion);
        }

        /// <summary>
        /// 定位_mStartPos
        /// </summary>
        protected void GetStart()
        {

        }

        /// <summary>
        /// 定位SectionStartPos、SectionEndPos
        /// </summary>
        protected void GetEnd()
        {

        }

        /// <summary>
        /// Takes a start offset into the data, whereas FindVersion takes none; Load calls
        /// FindVersion, not this method.
        /// </summary>
        private YJKVersion GetVersion(int nStartPos)
        {
            return default(YJKVersion);
        }

        private YJKVersion FindVersion()
        {
            return default(YJKVersion);
        }
    }
}
