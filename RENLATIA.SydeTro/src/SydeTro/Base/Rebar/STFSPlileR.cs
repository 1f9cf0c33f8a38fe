/*
 * Describes the input and the output for a footing whose top carries a beam. The input extends the
 * beam input with the plan sizes PX and PY. The output gathers an X hoop, a Y hoop and the beam's
 * rebar result. The hoop spacing reported by GetHoopSpace comes from HoopX alone.
 */
using System.Linq;
using System.Text;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Rebar.Outline;
using System.Xml.Serialization;

namespace RENLATIA.SydeTro.Base.Rebar
{
    /// <summary>
    /// 单体基础入参
    /// </summary>
    public sealed class STFSPlineRInput : STFBeamRInput
    {
        /// <summary>
        /// 基础X向尺寸
        /// </summary>
        public double PX { get; set; }
        /// <summary>
        /// 基础Y向尺寸
        /// </summary>
        public double PY { get; set; }
        /// <summary>
        /// 无配筋参数
        /// </summary>
        public override bool IsEmpty
        {
            get
            {
                // Zero or negative in either direction counts as no input, whatever the inherited
                // beam values are.
                return PX <= 0 || PY <= 0;
            }
        }
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            // One CRLF-terminated line per size, e.g. "PX:1200" then "PY:800"; inherited beam
            // values are not listed.
            str.Append(string.Format("PX:{0}\r\n", PX));
            str.Append(string.Format("PY:{0}\r\n", PY));
            return str.ToString();
        }
    }
    /// <summary>
    /// 单体基础配筋出参
    /// </summary>
    public sealed class STFSPlineROutput : BaseOutput
    {
        /// <summary>
        /// X箍筋
        /// </summary>
        private OHoop _HoopX;
        /// <summary>
        /// Y箍筋
        /// </summary>
        private OHoop _HoopY;
        /// <summary>
        /// 墩上梁，X向主筋和Y向主筋
        /// </summary>
        private STFBeamROutput _BeamROut;

        /// <summary>
        /// X箍筋
        /// </summary>
        public OHoop HoopX
        {
            get { return _HoopX; }
            set { _HoopX = value; }
        }
        /// <summary>
        /// Y箍筋
        /// </summary>
        public OHoop HoopY
        {
            get { return _HoopY; }
            set { _HoopY = value; }
        }
        /// <summary>
        /// 墩上梁，X向主筋和Y向主筋
        /// </summary>
        public STFBeamROutput BeamROut
        {
            get { return _BeamROut; }
            set { _BeamROut = value; }
        }

        #region VM

        /// <summary>
        /// XML字符转X箍筋
        /// </summary>
        [XmlIgnoreAttribute]
        public string VMHoopX { get; set; }
        /// <summary>
        /// XML字符转Y箍筋
        /// </summary>
        [XmlIgnoreAttribute]
        public string VMHoopY { get; set; }
        #endregion
        public override bool IsEmpty
        {
            // Only the X hoop decides emptiness; HoopY and BeamROut are not consulted.
            get { return _HoopX == null; }
        }

        public override void CopyFrom(BaseOutput obj)
        {
            // Any other output type is ignored and leaves this object unchanged.
            if (obj is STFSPlineROutput foot)
            {
                HoopX = foot.HoopX;
                HoopY = foot.HoopY;
                BeamROut = foot.BeamROut;
            }
        }

        public override void GetHoopSpace(out int spaceCompact, out int space)
        {
            spaceCompact = space = 0;
            // IsEmpty runs first, so HoopX is known to be non-null before its own IsEmpty is read.
            if (IsEmpty || HoopX.IsEmpty)
                return;
            // Both results get the X hoop's spacing; HoopY is not consulted.
            spaceCompact = space = HoopX.Space;
        }
    }
}
