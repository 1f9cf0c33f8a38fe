/*
 * Chooses between stirrups and rebar at a support.
 */
namespace RENLATIA.Common.Revit.Model.Struct.XCTZSuppotDataBulider
{
    /// <summary>
    /// 支座处用箍筋还是钢筋
    /// </summary>
    public enum XbEnumHasStirrupOrRebar
    {
        /// <summary>
        /// Value 0, so an unset UseStull reads as HasStirrup.
        /// </summary>
        HasStirrup,

        HasRebar
    }
}
