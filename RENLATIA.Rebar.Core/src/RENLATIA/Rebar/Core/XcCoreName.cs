using RENLATIA.Common.Revit.Model.Rebar;

namespace RENLATIA.Rebar.Core
{
    public class XcCoreName
    {
        public static readonly string m_strBeamN;

        public static readonly string m_strBeamG;

        public static readonly string m_strBeamUpRebar;

        public static readonly string m_strBeamDownRebar;

        public static readonly string m_strLeftRebar;

        public static readonly string m_strRightRebar;

        public XcCoreName()
        {
            throw new System.ApplicationException();
        }

        /// <summary>
        /// Only this static constructor can set the six static readonly fields. It runs once,
        /// before the type's first use.
        /// </summary>
        static XcCoreName()
        {
            // The bar names that the beam services give their bar data and the node rules look up.
            m_strBeamN = "腰筋(N)";
            m_strBeamG = "腰筋";
            m_strBeamUpRebar = "上部纵筋";
            m_strBeamDownRebar = "下部纵筋";
            m_strLeftRebar = "左支座筋";
            m_strRightRebar = "右支座筋";
        }
    }
}
