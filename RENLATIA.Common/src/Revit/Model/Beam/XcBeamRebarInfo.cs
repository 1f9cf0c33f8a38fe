/*
 * Plain data for one beam's reinforcement: each bar role is free text, four flags mark whether a
 * role is original, and four counts give the rows for top, left support, right support and bottom;
 * nothing here parses or checks the values.
 */
using System.Runtime.CompilerServices;
using System;
namespace RENLATIA.Common.Revit.Model.Beam
{
    /// <summary>
    /// 梁的配筋信息
    /// </summary>
    public class XcBeamRebarInfo
    {
        /// <summary>
        /// 上通长筋是否为原始配筋
        /// </summary>
        public bool IsOriginalUpLongBar = false;

        /// <summary>
        /// 下通长筋是否为原始配筋
        /// </summary>
        public bool IsOriginalDownLongBar = false;

        /// <summary>
        /// 腰筋是否为原始配筋
        /// </summary>
        public bool IsOriginalStructureOrTorsion = false;

        /// <summary>
        /// 箍筋是否为原始配筋
        /// </summary>
        public bool IsOrigionalStirrup = false;
        /// <summary>
        /// All eight bar texts start null because the constructor sets none, so callers must handle
        /// null before parsing.
        /// </summary>
        public string UpLongBar
        {
            get;
            set;
        }

        public string DownLongBar
        {
            get;
            set;
        }

        public string StructureOrTorsion
        {
            get;
            set;
        }

        public string Stirrup
        {
            get;
            set;
        }

        public string PullBar
        {
            get;
            set;
        }

        public string LeftSupportBar
        {
            get;
            set;
        }

        public string RightSupportBar
        {
            get;
            set;
        }

        public string OppAngleRebar
        {
            get;
            set;
        }

        /// <summary>
        /// 顶部梁筋布置的排数
        /// </summary>
        public int UpRows = 3;
        /// <summary>
        /// 左侧支座梁筋布置的排数
        /// </summary>
        public int LeftRows = 2;
        /// <summary>
        /// 右侧支座梁筋布置的排数
        /// </summary>
        public int RightRows = 2;
        /// <summary>
        /// 底部梁筋布置的排数
        /// </summary>
        public int DownRows = 1;

        /// <summary>
        /// The body is empty, so defaults come from the field initializers: flags are false, and
        /// rows are 3 at the top, 2 at each support and 1 at the bottom.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcBeamRebarInfo()
        {
        }
    }
}
