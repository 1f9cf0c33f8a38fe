/*
 * Keeps one shared SectionMapManager, created in the static constructor and reached through
 * Instance. It holds observable collections of section data and category maps, plus a private list
 * of material maps. Find and FindByType scan those collections in order and return the first match
 * or null. The private Insert helpers fill a given manager with a polygon section entry, a
 * structural-column category map and two material maps, all using fixed parameter-name strings.
 * Insert needs the target's collections to be non-null.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using RENLATIA.SydeTro.Section;
using RENLATIA;
using RENLATIA.SydeTro.Section.Factory;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 构件映射管理器
    /// </summary>
    public class SectionMapManager : NotifyPropertyChangedBase
    {

        /// <summary>
        /// Receives the string "VariableSectionTypeName" in the static constructor, which also
        /// fills the two name fields below.
        /// </summary>
        public string VariableSectionTypeName;

        public string SectionParamTypeName;

        public string SectionSteelReinforcedConcreteTypeName;


        /// <summary>
        /// 截面信息
        /// </summary>
        private ControledObservableCollection<SectionCategoryMap> _SectionCategoryMaps;
        private ControledObservableCollection<SectionData> _SectionDatas;

        private IList<MaterialMap> _lstMaterialMap;


        public ControledObservableCollection<SectionData> SectionDatas
        {
            get { return _SectionDatas; }
            // Assigned through the base class's SetPropertyValue with a property expression, not
            // written to the field directly.
            set { SetPropertyValue(value, ref _SectionDatas, () => SectionDatas);   }
        }


        public ControledObservableCollection<SectionCategoryMap> SectionCategoryMaps
        {
            get { return _SectionCategoryMaps; }
            set { SetPropertyValue(value, ref _SectionCategoryMaps, () => SectionCategoryMaps); }
        }

        /// <summary>
        /// 当前实例
        /// </summary>
        private static SectionMapManager _Instance;
        public static SectionMapManager Instance
        {
            get
            {
                // Non-null once the type is initialized, because the static constructor assigns it
                // before any member can be reached.
                return _Instance;
            }
        }
/// <summary>
/// 查找截面类别映射
/// </summary>
/// <param name="cate"></param>
/// <returns></returns>
        public SectionCategoryMap Find(Category cate)
        {
            // Linear scan that returns the first map whose BuiltCategory equals cate, or null when
            // none does. Later entries with the same category are never reached.
            foreach (var secs in SectionCategoryMaps)
            {
                if (secs.BuiltCategory == cate)
                {
                    return secs;
                }
            }
            return null;
        }
        /// <summary>
        /// Compares each entry's SectionType.Value with type, returning the first match or null.
        /// </summary>
        public SectionData FindByType(Type type)
        {
            foreach (var sec in SectionDatas)
            {
                if (sec.SectionType.Value == type)
                {
                    return sec;
                }
            }
            return null;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        protected SectionMapManager()
        {
        }
        /// <summary>
        /// 插入方法
        /// </summary>
        /// <param name="p_obj"></param>
        private void Insert(SectionMapManager p_obj)
        {
            // The section data and the category map both name SectionOfPolygon, which ties
            // structural columns to the polygon section type.
            p_obj.SectionDatas.Add(new SectionData(p_obj) { SectionType = typeof(SectionOfPolygon) });

            //向映射管理器中添加设置截面类型映射项
            p_obj.SectionCategoryMaps.Add(new SectionCategoryMap(p_obj)
            {
                BuiltCategory = BuiltInCategory.OST_StructuralColumns,
                SectionParamName = "DYLPhyParamCB201",
                SectionTypeName = "DYLTypeGJBPCB201",
                CalculateParamName = "DYLCalParamCB301",
                CalculateTypeName = "DYLTypeGJBJSCB301",
                SectionType = typeof(SectionOfPolygon),
            });
        }
        private IList<MaterialMap> CreateMaterialMaps()
        {
            // Relies on a conversion from string to MaterialMap; each map then gets the same name
            // for its parameter and its type.
            MaterialMap map = "1";
            var lst = new List<MaterialMap>();
            map.VariableSectionParamName = map.VariableSectionTypeName="DYLTypeGWYBBJCL225";
            lst.Add(map);

            map = "2";
            map.VariableSectionParamName = map.VariableSectionTypeName = "DYLTypeWYBBJCL225";
            lst.Add(map);

            
            // These settings are made after the second map was added, so they reach the listed
            // entry only if MaterialMap is a reference type.
            map.BuiltCategory = BuiltInCategory.OST_StructuralColumns;
            map.SectionParamName = "DYLPhyParamCB201";
            map.SectionTypeName = "DYLTypeGJBPCB201";
            map.CalculateParamName = "DYLCalParamCB301";
            map.CalculateTypeName = "DYLTypeGJBJSCB301";
            map.SetSectionType<SectionOfPolygon>();


            return lst;
        }

        private void Insert2(SectionMapManager p_obj)
        {
            //添加材料族参数映射项
            p_obj._lstMaterialMap = CreateMaterialMaps();

        }

        static SectionMapManager()
        {

            // The protected constructor limits creation to this type and its subclasses; this is
            // the instance exposed through Instance.
            _Instance = new SectionMapManager();

            SectionMapManager._Instance.VariableSectionTypeName = "VariableSectionTypeName";

            SectionMapManager._Instance.SectionParamTypeName = "SectionType";

            SectionMapManager._Instance.SectionSteelReinforcedConcreteTypeName = "SectionSteelReinforcedConcreteType";
        }
    }
}
