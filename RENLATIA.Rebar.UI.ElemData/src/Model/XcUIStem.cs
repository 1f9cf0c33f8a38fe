using System;

namespace RENLATIA.Rebar.UI.ElemData.Model
{
    /// <summary>
    /// Per its summaries, BSide is described as the h edge and HSide as the b edge.
    /// </summary>
    public class XcUIStem
    {
        /// <summary>
        /// The parameterless constructor always throws ApplicationException.
        /// </summary>
        public XcUIStem()
        {
            throw new ApplicationException();
        }

        /// <summary>
        ///     h边(左边柱高度)
        /// </summary>
        public double BSide { get; set; }

        /// <summary>
        ///     b边(上边柱高度)
        /// </summary>
        public double HSide { get; set; }

        /// <summary>
        ///     通长筋
        /// </summary>
        public string LongBar { get; set; }

        /// <summary>
        ///     箍筋
        /// </summary>
        public string Stirrup { get; set; }
    }
}
