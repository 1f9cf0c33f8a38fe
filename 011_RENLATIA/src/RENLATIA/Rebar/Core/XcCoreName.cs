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
            throw new System.ApplicationException();
        }
    }
}
