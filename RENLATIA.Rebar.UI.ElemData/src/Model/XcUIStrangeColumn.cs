/*
 * Column subclass of XcUIBaseColumn with no added members; SecShape and the other section fields
 * come from the base.
 */
using System;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.UI.ElemData.Model
{
    /// <summary>
    ///     XC-异形柱模型属性
    /// </summary>
    public class XcUIStrangeColumn : XcUIBaseColumn
    {
        public XcUIStrangeColumn()
        {
            throw new ApplicationException();
        }
    }
}
