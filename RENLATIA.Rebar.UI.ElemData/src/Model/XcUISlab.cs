using System;

namespace RENLATIA.Rebar.UI.ElemData.Model
{
    /// <summary>
    ///     XC-板模型属性
    /// </summary>
    public class XcUISlab : XcUIBaseSlab
    {
        /// <summary>
        /// The constructor with an element still throws ApplicationException.
        /// </summary>
        public XcUISlab()
        {
        }

        public XcUISlab(Autodesk.Revit.DB.Element elem)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// The X and Y temperature reinforcement are kept as strings.
        /// </summary>
        public string XTempRebar { get; set; }
        public string YTempRebar { get; set; }
    }
}
