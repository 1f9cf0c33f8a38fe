/*
 * Describes a project's structural settings: structure type, environment class, three cover
 * settings, beam and column cover, slab rebar scheme index, floor rebar level, model offset,
 * densities, basement data and a construction scheme name. Most properties assign through Set on
 * the base class, but the densities and basement values are plain auto-properties. Construction
 * stamps the creation time. Clear resets every public settable property from a fresh instance,
 * while CopyFrom copies a fixed subset.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Utils;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Framework
{
    /// <summary>
    /// 整体配置
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class ProjectConfig : NotifyPropertyChangedBase
    {
        /// <summary>
        /// Members carry explicit numbers: 0 for 未指定, which is also the value of an unset
        /// ModelType, and 10101 to 10118 for the others.
        /// </summary>
        public enum StructureType
        {
            未指定 = 0,
            框架结构 = 10101,
            框剪结构 = 10102,
            框筒结构 = 10103,
            筒中筒结构 = 10104,
            剪力墙结构 = 10105,
            部分框支剪力墙结构 = 10106,
            板柱_剪力墙结构 = 10107,
            异形柱框架结构 = 10108,
            异形柱框剪结构 = 10109,
            配筋砌块砌体结构 = 10110,
            砌体结构 = 10111,
            底框结构 = 10112,
            钢框架_中心支撑结构 = 10113,
            钢框架_偏心支撑机构 = 10114,
            单层工业厂房 = 10115,
            多层钢结构厂房 = 10116,
            竖向框排架 = 10117,
            钢框架_核心筒结构 = 10118,
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ProjectConfig()
        {
            // Local time, read when the object is built. CopyFrom never copies it, so a copied
            // config keeps its own creation time.
            CreatedTime = DateTime.Now;
        }

        /// <summary>
        /// Puts every settable property back to the value a new ProjectConfig starts with.
        /// </summary>
        public void Clear()
        {
            // The fresh instance also stamps CreatedTime with the current time, so Clear sets the
            // creation time to now rather than to a zero date.
            var defaults = new ProjectConfig();
            foreach (var property in GetType().GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
            {
                // The density and basement auto-properties pass this test as well, so Clear
                // returns them to 0.
                if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0)
                    property.SetValue(this, property.GetValue(defaults, null), null);
            }
        }

        private DateTime _createTime;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreatedTime
        {
            get { return _createTime; }
            set { Set(ref _createTime, value); }
        }

        /// <summary>
        /// 钢筋混凝土容重
        /// </summary>
        public Double ConcreteDensity { get; set; }
        /// <summary>
        /// 钢结构容重
        /// </summary>
        public Double SteelDensity { get; set; }
        /// <summary>
        /// 轻集料混凝土容重
        /// </summary>
        public Double LightweightConcreteDensity { get; set; }
        /// <summary>
        /// 砌体容重
        /// </summary>
        public Double MasonryDensity { get; set; }
        /// <summary>
        /// Like the densities above, BasementLayers and BasementTopElevation are auto-properties.
        /// Assigning them does not go through Set, and CopyFrom leaves them unchanged.
        /// </summary>
        public Int32 BasementLayers { get; set; }
        public Double BasementTopElevation { get; set; }

        int _BeamCover;
        public int BeamCover
        {
            get { return _BeamCover; }
            set { Set(ref _BeamCover, value); }
        }

        int _ColumnCover;
        public int ColumnCover
        {
            get { return _ColumnCover; }
            set { Set(ref _ColumnCover, value); }
        }


        private StructureType _structureType;
        /// <summary>
        /// 模型类型
        /// </summary>
        public StructureType ModelType
        {
            get { return _structureType; }
            set { Set(ref _structureType, value); }
        }

        /// <summary>
        /// The NickName extension applied to this value uses only its Location and RebarLocation
        /// bits.
        /// </summary>
        FpyAp _fpy;
        /// <summary>
        /// 保护层厚度设置
        /// </summary>
        public FpyAp Fpy
        {
            get { return _fpy; }
            set { Set(ref _fpy, value); }
        }
        FpyAp _fpyJLQ;
        /// <summary>
        /// 保护层厚度设置_剪力墙
        /// </summary>
        public FpyAp FpyJLQ
        {
            get { return _fpyJLQ; }
            set { Set(ref _fpyJLQ, value); }
        }
        FpyAp _fpySteel;
        /// <summary>
        /// 保护层厚度设置_钢构件
        /// </summary>
        public FpyAp FpySteel
        {
            get { return _fpySteel; }
            set { Set(ref _fpySteel, value); }
        }
        EnvironmentType _etype;
        /// <summary>
        /// 环境类别
        /// </summary>
        public EnvironmentType EType
        {
            get { return _etype; }
            set { Set(ref _etype, value); }
        }
        /// <summary>
        /// Stored as an integer index, with 0 after construction or Clear.
        /// </summary>
        int _qglayerIndex;
        /// <summary>
        /// 板钢筋方案名
        /// </summary>
        public Int32 QGLayerIndex
        {
            get { return _qglayerIndex; }
            set { Set(ref _qglayerIndex, value); }
        }
        private Rebar.Level _floorRebarLevel;
        /// <summary>
        /// 顶板钢筋基准层
        /// </summary>
        public Rebar.Level FloorRebarLevel
        {
            get { return _floorRebarLevel; }
            set { Set(ref _floorRebarLevel, value); }
        }

        private GeVector3d _modelOffset;
        /// <summary>
        /// 模型偏移量
        /// </summary>
        public GeVector3d ModelOffset
        {
            get { return _modelOffset; }
            set { Set(ref _modelOffset, value); }
        }

        string _pjSolution;
        /// <summary>
        /// 施工方案名称
        /// </summary>
        public string PJSolution
        {
            get { return _pjSolution; }
            set { Set(ref _pjSolution, value); }
        }

        /// <summary>
        /// 复制函数
        /// </summary>
        /// <param name="config"></param>
        public void CopyFrom(ProjectConfig config)
        {
            // Eleven properties are copied here. CreatedTime, the four densities and both basement
            // values keep this instance's own values.
            ModelType = config.ModelType;
            EType = config.EType;
            Fpy = config.Fpy;
            PJSolution = config.PJSolution;
            FpySteel = config.FpySteel;
            QGLayerIndex = config.QGLayerIndex;
            ModelOffset = config.ModelOffset;
            FloorRebarLevel = config.FloorRebarLevel;
            BeamCover = config.BeamCover;
            ColumnCover = config.ColumnCover;
            FpyJLQ = config.FpyJLQ;
        }
    }
}
