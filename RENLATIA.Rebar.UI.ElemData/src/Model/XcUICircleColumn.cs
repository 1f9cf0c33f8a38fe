/*
 * Column subclass adding no members to XcUIBaseColumn; it declares only a parameterless
 * constructor.
 */
using System;

namespace RENLATIA.Rebar.UI.ElemData.Model
{
    /// <summary>
    ///     XC-圆柱模型属性
    /// </summary>
    public class XcUICircleColumn : XcUIBaseColumn
    {
        public XcUICircleColumn()
        {
            throw new ApplicationException();
        }
    }
}
