/*
 * Builds the editable record for slab-like elements. Create loads a cached XcUISlab once through
 * the XcContext, seeded with the element's horse settings. When querying, it also attaches stored
 * rebar spacing and surround-line lists and slab geometry, preferring a stored slab over one built
 * from the live element.
 */
using Autodesk.Revit.DB;
using RENLATIA.Common.Model.Slab;
using RENLATIA.Common.Revit.Model.Slab;
using RENLATIA.DBHelper;
using RENLATIA.Rebar.UI.ElemData.Model;
using RENLATIA.Rebar.UI.ElemData.Model.HorseSettings;
using RENLATIA.Rebar.UI.ElemData.Sqlite3;

namespace RENLATIA.Rebar.UI.ElemData
{
    /// <summary>
    /// 楼板
    /// </summary>
    public class XcSlabInfoFactory : IXcElemFactory
    {
        #region 字段

        private readonly Element _elem;

        private readonly XcContext _xcContext;

        /// <summary>
        /// Cached result; horse settings reach it only when it is first selected.
        /// </summary>
        private XcUISlab _xcUiSlab;

        #endregion 字段

        #region 构造

        /// <summary>
        /// Leaves _elem and _xcContext null, so Create needs an instance built with an element.
        /// </summary>
        public XcSlabInfoFactory()
        {
        }

        public XcSlabInfoFactory(Element elem)
        {
            _elem = elem;
            _xcContext = new XcContext();
        }

        #endregion 构造

        #region 方法

        public XcUIBaseElem Create(bool blnQuery = true)
        {
            // Read on every call but used only while no slab is cached.
            var horse = HorseSettingManage.GetHorseSet(_elem.Id.IntegerValue);


            if (_xcUiSlab == null)
                _xcUiSlab = _xcContext.Select(new XcUISlab(_elem.Id)
                {
                    HorseSettingType = horse.HorseSettingType,
                    HorsePersent = horse.HorsePersent,
                    HorseSequence = horse.HorseSequence,
                    HorseNumber = horse.HorseNumber
                });
            // With blnQuery false, SlabInfo keeps whatever an earlier call or Select left on it.
            if (blnQuery)
            {
                // The as cast gives null for elements that are not a Floor, such as foundation
                // families routed here.
                var slab = new XcSlab(_elem as Floor);
                // Spacing infos fall back to an empty collection; surround lines use an as cast
                // and stay null if Gets returns null or another collection type.
                _xcUiSlab.SlabInfo = new XcSlabInfo()
                {
                    SlabRebarSpacingInfos =
                        _xcContext.Gets(new XcSlabRebarSpacingInfo {SlabId = _xcUiSlab.Id}) ??
                        new ObservableCollectionEx<XcSlabRebarSpacingInfo>(),
                    SlabSurroundLineInfos =
                        _xcContext.Gets(new XcSlabSurroundLineInfo {SlabId = _xcUiSlab.Id}) as
                            ObservableCollectionEx<XcSlabSurroundLineInfo>
                };
                var info = _xcContext.Get(new XcSlabInfo() {SlabId = _xcUiSlab.Id});
                // A stored slab info for this slab id replaces the geometry built from the live
                // element.
                if (info != null) slab = info.Slab;
                _xcUiSlab.SlabInfo.Slab = slab;
            }

            return _xcUiSlab;
        }

        #endregion 方法
    }
}
