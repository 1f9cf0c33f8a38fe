/*
 * Two data holders for wall reinforcement: XcWallRebarInfo keeps each bar group as text, and
 * XcWallVerticalRebarInfo keeps the numbers for laying vertical bars together with the line and
 * width of the other wall. Only the first carries [Serializable], and both constructors throw
 * ApplicationException as written.
 */
using System;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace RENLATIA.Common.Revit.Model.Wall
{
    /// <summary>
    /// 墙钢筋的配筋信息
    /// </summary>
    [Serializable]
    public class XcWallRebarInfo
    {
        /// <summary>
        /// 墙的水平分布筋
        /// </summary>
        public string HorDisBar
        {
            get; set;
        }
        /// <summary>
        /// 墙的垂直分布筋
        /// </summary>
        public string VerDisBar { get; set; }
        /// <summary>
        /// 墙的拉筋
        /// </summary>
        public string PullBar { get; set; }
        /// <summary>
        /// 墙左侧的钢筋加密信息
        /// </summary>
        public string LeftDownEncryption { get; set; }
        /// <summary>
        /// 墙右侧的钢筋加密信息
        /// </summary>
        public string RightUpEncryption { get; set; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcWallRebarInfo()
        {
            throw new ApplicationException();
        }
    }
    /// <summary>
    /// 墙的竖向分布筋信息
    /// </summary>
    public class XcWallVerticalRebarInfo
    {
        /// <summary>
        /// Each value is stored as given; nothing derives m_VerticalCount from m_Space and m_Width
        /// or checks that they agree.
        /// </summary>
        public double m_StartOff { get; set; }
        public double m_Width { get; set; }
        public double m_Thickness { get; set; }
        public double m_Zvalue { get; set; }
        public bool m_blnStartAtBottom { get; set; }
        public double m_Space { get; set; }
        public double m_NormalLength { get; set; }
        public int m_VerticalCount { get; set; }
        public double m_len { get; set; }
        public double m_lae { get; set; }
        public int RowCount { get; set; }
        //和左侧墙的信息
        public Autodesk.Revit.DB.Line AnotherWallLine { get; set; }
        /// <summary>
        /// Paired with AnotherWallLine; both stay unset until a caller fills them.
        /// </summary>
        public double AnotherWallWidth { get; set; }
        public bool BlnLeftIsInner { get; set; }
        /// <summary>
        /// This is a public field, not a property, so reflection over GetProperties skips it and it
        /// has no accessors.
        /// </summary>
        public double d500;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcWallVerticalRebarInfo()
        {
            throw new ApplicationException();
        }
    }

}
