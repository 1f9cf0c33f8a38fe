namespace RENLATIA.Common.Revit.Model.Struct.XCTZSuppotDataBulider
{
    /// <summary>
    /// 支座数据（构件的 ForStruct）：支座处是否用撑筋
    /// </summary>
    public class XcS_XC_Support_Data01
    {
        /// <summary>
        /// 撑筋设置
        /// </summary>
        public XbEnumHasStirrupOrRebar UseStull { get; set; }
    }
}
