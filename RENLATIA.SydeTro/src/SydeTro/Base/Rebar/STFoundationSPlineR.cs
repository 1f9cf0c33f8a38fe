/*
 * Holds the sizes and bar diameters entered for a raft foundation and corrects them in place,
 * together with an output type that carries no results. CheckParams works out a replacement for
 * each value before checking it. A size is raised to the 50 mm modulus by StCheck, and a diameter
 * is passed through BaseModel.Approximate with a list of standard sizes. The replacement is
 * written back only when a CheckName, CheckLim or CheckLimEqual result reports Retval. IsEmpty and
 * ToString read the same fields, so they show corrected values once CheckParams has run.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Rebar.Outline;

namespace RENLATIA.SydeTro.Base.Rebar
{
    /// <summary>
    /// 筏板基础入参
    /// </summary>
    public sealed class STFoundationSPlineRInput : BaseInput
    {
        /// <summary>
        /// 毛尺寸X
        /// </summary>
        public double PX { get; set; }

        /// <summary>
        /// 毛尺寸Y
        /// </summary>
        public double PY { get; set; }

        /// <summary>
        /// 顶钢筋（非墩上），直径
        /// </summary>
        public double BTop { get; set; }

        /// <summary>
        /// 筏板底边
        /// </summary>
        public double BBotLet { get; set; }

        /// <summary>
        /// 筏板底中
        /// </summary>
        public double BBotCnt { get; set; }

        /// <summary>
        /// 筏板底边
        /// </summary>
        public double BBotRit { get; set; }

        /// <summary>
        /// 箍筋直径，非紧密区
        /// </summary>
        public double BHoopCommon { get; set; }

        /// <summary>
        /// 箍筋直径，紧密区
        /// </summary>
        public double BHoopCompact { get; set; }

        /// <summary>
        /// 构造筋直径
        /// </summary>
        public double BWaist { get; set; }

        /// <summary>
        /// Any of the eight listed values at exactly zero makes the input empty; BHoopCompact is
        /// not among them, and negative values do not count as empty.
        /// </summary>
        public override bool IsEmpty => this.PX == 0 || this.PY == 0 || this.BTop == 0 || this.BBotCnt == 0 || this.BBotRit == 0 || this.BBotLet == 0 || this.BHoopCommon == 0 || this.BWaist == 0;

        /// <summary>
        /// Each field is handled on its own. The three checks are joined by short-circuit ||, so
        /// once one reports Retval the later ones for that field are not called, and the field
        /// takes the replacement.
        /// </summary>
        internal void CheckParams()
        {
            var pX = this.PX;
            // For example, a PX of 1001 gives Ceiling(20.02) = 21 and a replacement of 1050.
            double pXLim = StCheck(pX);
            // The lower bound passed here is 0, and the replacement itself is passed as the bound
            // of the >= check.
            if (this.CheckName(pX, "外包宽度X").Retval || this.CheckLim(pX, "外包宽度X", 0).Retval || this.CheckLimEqual(pX, "外包宽度X", pXLim, ">=").Retval)
            {
                this.PX = pXLim;
            }

            var pY = this.PY;
            var pYLim = StCheck(pY);
            if (this.CheckName(pY, "外包宽度Y").Retval || this.CheckLim(pY, "外包宽度Y", 0).Retval || this.CheckLimEqual(pY, "外包宽度Y", pYLim, ">=").Retval)
            {
                this.PY = pYLim;
            }

            // Standard diameters in mm; the same eight values are repeated for the bottom and hoop
            // bars below, while the waist list stops at 16.
            var bTopList = new List<double>() { 8, 10, 12, 14, 16, 20, 22, 25 };

            var bTop = this.BTop;
            var bTopLim = BaseModel.Approximate(bTop, bTopList);

            // Diameters are bounded here by 6 and 55, while the replacement is whatever
            // Approximate returns for the eight-value list.
            if (this.CheckName(bTop, "顶部筋,直径mm").Retval || this.CheckLim(bTop, "顶部筋,直径mm", 6).Retval || this.CheckLimEqual(bTop, "顶部筋,直径mm", 55, "<=").Retval)
            {
                this.BTop = bTopLim;
            }

            var bBotLetList = new List<double>() { 8, 10, 12, 14, 16, 20, 22, 25 };
            var bBotCntList = new List<double>() { 8, 10, 12, 14, 16, 20, 22, 25 };
            var bBotRitList = new List<double>() { 8, 10, 12, 14, 16, 20, 22, 25 };
            // The three bottom positions are checked separately, so one can be replaced while the
            // others keep their entered diameters.
            var bBotLet = this.BBotLet;
            var bBotLetLim = BaseModel.Approximate(bBotLet, bBotLetList);
            var bBotCnt = this.BBotCnt;
            var bBotCntLim = BaseModel.Approximate(bBotCnt, bBotCntList);
            var bBotRit = this.BBotRit;
            var bBotRitLim = BaseModel.Approximate(bBotRit, bBotRitList);

            if (this.CheckName(bBotLet, "底部筋(左),直径mm").Retval || this.CheckLim(bBotLet, "底部筋(左),直径mm", 6).Retval || this.CheckLimEqual(bBotLet, "底部筋(左),直径mm", 55, "<=").Retval)
            {
                this.BBotLet = bBotLetLim;
            }

            if (this.CheckName(bBotCnt, "底部筋(中),直径mm").Retval || this.CheckLim(bBotCnt, "底部筋(中),直径mm", 6).Retval || this.CheckLimEqual(bBotCnt, "底部筋(中),直径mm", 55, "<=").Retval)
            {
                this.BBotCnt = bBotCntLim;
            }

            if (this.CheckName(bBotRit, "底部筋(右),直径mm").Retval || this.CheckLim(bBotRit, "底部筋(右),直径mm", 6).Retval || this.CheckLimEqual(bBotRit, "底部筋(右),直径mm", 55, "<=").Retval)
            {
                this.BBotRit = bBotRitLim;
            }

            var bHoopCommonList = new List<double>() { 8, 10, 12, 14, 16, 20, 22, 25 };
            var bHoopCommon = this.BHoopCommon;
            var bHoopCommonLim = BaseModel.Approximate(bHoopCommon, bHoopCommonList);

            // BHoopCompact is corrected like the others even though IsEmpty ignores it.
            var bHoopCompactList = new List<double>() { 8, 10, 12, 14, 16, 20, 22, 25 };
            var bHoopCompact = this.BHoopCompact;
            var bHoopCompactLim = BaseModel.Approximate(bHoopCompact, bHoopCompactList);

            if (this.CheckName(bHoopCommon, "箍筋(非紧密区),直径mm").Retval || this.CheckLim(bHoopCommon, "箍筋(非紧密区),直径mm", 6).Retval || this.CheckLimEqual(bHoopCommon, "箍筋(非紧密区),直径mm", 55, "<=").Retval)
            {
                this.BHoopCommon = bHoopCommonLim;
            }

            if (this.CheckName(bHoopCompact, "箍筋(紧密区),直径mm").Retval || this.CheckLim(bHoopCompact, "箍筋(紧密区),直径mm", 6).Retval || this.CheckLimEqual(bHoopCompact, "箍筋(紧密区),直径mm", 55, "<=").Retval)
            {
                this.BHoopCompact = bHoopCompactLim;
            }

            // The waist-bar list stops at 16, but its checks use the same 6 and 55 bounds as the
            // other bars.
            var bWaistList = new List<double>() { 8, 10, 12, 14, 16 };
            var bWaist = this.BWaist;
            var bWaistInt = BaseModel.Approximate(bWaist, bWaistList);

            if (this.CheckName(bWaist, "构造筋,直径mm").Retval || this.CheckLim(bWaist, "构造筋,直径mm", 6).Retval || this.CheckLimEqual(bWaist, "构造筋,直径mm", 55, "<=").Retval)
            {
                this.BWaist = bWaistInt;
            }
        }

        /// <summary>
        /// The size taken up to the next whole modulus of 50 mm: 1210 gives 1250, 1200 stays.
        /// </summary>
        private static double StCheck(double size)
        {
            // A size of 0 stays 0; a negative size is not clamped and rounds toward zero, e.g. -60
            // gives -50.
            return System.Math.Ceiling(size / SizeModulus) * SizeModulus;
        }

        /// <summary>
        /// 尺寸取整模数(mm)
        /// </summary>
        private const double SizeModulus = 50;

        /// <summary>
        /// Lists all nine input values in declaration order, one CRLF-terminated line each.
        /// </summary>
        public override string ToString()
        {
            var st = new StringBuilder();
            st.Append(string.Format("PX:{0}\r\n", this.PX));
            st.Append(string.Format("PY:{0}\r\n", this.PY));
            st.Append(string.Format("顶部筋:{0}\r\n", this.BTop));
            st.Append(string.Format("左底部筋:{0}\r\n", this.BBotLet));
            st.Append(string.Format("中底部筋:{0}\r\n", this.BBotCnt));
            st.Append(string.Format("右底部筋:{0}\r\n", this.BBotRit));
            st.Append(string.Format("箍筋，非紧密区:{0}\r\n", this.BHoopCommon));
            st.Append(string.Format("箍筋，紧密区:{0}\r\n", this.BHoopCompact));
            st.Append(string.Format("构造筋:{0}\r\n", this.BWaist));

            return st.ToString();
        }
    }

    /// <summary>
    /// 筏板基础出参
    /// </summary>
    public sealed class STFoundationSPlineROutput : BaseOutput
    {
        /// <summary>
        /// IsEmpty is fixed at true and the class has no fields; CopyFrom copies nothing, and
        /// GetHoopSpace reports 0 for both spacings.
        /// </summary>
        public override bool IsEmpty => true;

        public override void CopyFrom(BaseOutput obj)
        {
        }

        public override void GetHoopSpace(out int spaceCompact, out int space)
        {
            space = spaceCompact = 0;
        }
    }
}
