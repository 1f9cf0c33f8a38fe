/*
 * Holds one brace's parsed design data and turns it into an input model for the matching brace
 * section calculation. The data covers section sizes from the base RebarInfo, material strengths,
 * axial force, cover, effective length factors and shear capacity values. The parse overrides
 * replace the shear capacity or steel result object with a new one and then defer to the base
 * parser, so no values from an earlier section carry over. ToRebar then picks a builder by
 * SecType. Each builder reads Brace抗剪承载力, so a shape parse override must have run before ToRebar,
 * unless that property was set directly; otherwise it is still null.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using RENLATIA.SydeTro;
using RENLATIA.SydeTro.Material;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Round;
using RENLATIA.SydeTro.XcAnalysis.Force;

namespace RENLATIA.YJK
{
    class BraceRebarInfo : RebarInfo
    {
        /// <summary>
        /// 保护层 (单位 mm)
        /// </summary>
        public double Cover { get; set; }
        /// <summary>
        /// 截面形心坐标 (单位 mm)
        /// </summary>
        public double Cx { get; set; }
        /// <summary>
        /// 截面形心坐标 (单位 mm)
        /// </summary>
        public double Cy { get; set; }
        /// <summary>
        /// 计算长度系数
        /// </summary>
        public double Lgx { get; set; }
        /// <summary>
        /// 计算长度系数
        /// </summary>
        public double Lgy { get; set; }
        /// <summary>
        /// 支撑轴力 (单位 丹牛)
        /// </summary>
        public double Nfg { get; set; }
        /// <summary>
        /// 支撑轴力(国执） 
        /// </summary>
        public double Nfg_gz { get; set; }
        /// <summary>
        /// 混凝土抗压强度设计值
        /// </summary>
        public double Rcc { get; set; }
        /// <summary>
        /// 钢材抗压强度设计值 (单位 牛/平方毫米)
        /// </summary>
        public double Rsc { get; set; }
        /// <summary>
        /// 钢材抗拉强度设计值 (单位 牛/平方毫米)
        /// </summary>
        public double Fy { get; set; }
        /// <summary>
        /// 钢材抗剪强度设计值 (单位 牛/平方毫米)
        /// </summary>
        public double Fyv { get; set; }
        /// <summary>
        /// 截面承载面积积(国执）
        /// </summary>
        public double livec { get; set; }
        /// <summary>
        /// 截面承载力抵抗矩(国执）
        /// </summary>
        public double jzx { get; set; }
        /// <summary>
        /// 截面承载力抵抗矩(国执）
        /// </summary>
        public double jzy { get; set; }
        /// <summary>
        /// 受弯承载力折减系数（国执）
        /// </summary>
        public double ηmu { get; set; }
        /// <summary>
        /// 受剪承载力折减系数（国执）
        /// </summary>
        public double ηvu { get; set; }
        /// <summary>
        /// 受弯承载力折减系数（砼）
        /// </summary>
        public double ηmd { get; set; }
        /// <summary>
        /// 受剪承载力折减系数（砼）
        /// </summary>
        public double ηvd { get; set; }
        /// <summary>
        /// 长细比
        /// </summary>
        public double λc { get; set; }
        public ConcreteLevel BraceConcreteLevel { get; set; }

        public RENLATIA.SydeTro.XcAnalysis.Force.JointType JointTypeI
        {
            get { return _jointTypeI; }
            set { _jointTypeI = value; }
        }

        public RENLATIA.SydeTro.XcAnalysis.Force.JointType JointTypeJ
        {
            get { return _jointTypeJ; }
            set { _jointTypeJ = value; }
        }

        private JointType _jointTypeI;
        private JointType _jointTypeJ;
        /// <summary>
        /// Replaced with a new object by each ParseSteel call and exposed through the
        /// BraceSteelResult property.
        /// </summary>
        private BraceSteelResult _mBraceSteelResult;
        /// <summary>
        /// Replaced by a new object in each of the five shape parse overrides and read by every
        /// Create method for CB_XF and CB_YF.
        /// </summary>
        private Brace抗剪承载力 _mBrace抗剪承载力;
        private BraceInfoAsvjx _mBraceInfoAsvjx;
        private BraceInfoAsvjy _mBraceInfoAsvjy;
        /// <summary>
        /// Backs BraceInfoAsc despite the numbered name; _mBraceInfo3 and _mBraceInfo4 likewise
        /// back BraceInfoAsvx and BraceInfoAsvy.
        /// </summary>
        private BraceInfoAsc _mBraceInfo1;
        private BraceInfoλc _mBraceInfoλc;
        private BraceInfoAst _mBraceInfoAst;
        private BraceInfoAsb _mBraceInfoAsb;
        private BraceInfoAsv _mBraceInfoAsv;
        private BraceInfoAszt _mBraceInfoAszt;
        private BraceInfoAszb _mBraceInfoAszb;
        private BraceInfoAsxt _mBraceInfoAsxt;
        private BraceInfoAsyt _mBraceInfoAsyt;
        private BraceInfoAsxb _mBraceInfoAsxb;
        private BraceInfoAsyb _mBraceInfoAsyb;
        private BraceInfoAsvx _mBraceInfo3;
        private BraceInfoAsvy _mBraceInfo4;

        /// <summary>
        /// 钢管工况详细信息
        /// </summary>
        public BraceSteelResult BraceSteelResult
        {
            get { return _mBraceSteelResult; }
            set { _mBraceSteelResult = value; }
        }

        public Brace抗剪承载力 Brace抗剪承载力
        {
            get { return _mBrace抗剪承载力; }
            set { _mBrace抗剪承载力 = value; }
        }


        public BraceInfoAsvjx BraceInfoAsvjx
        {
            get { return _mBraceInfoAsvjx; }
            set { _mBraceInfoAsvjx = value; }
        }

        public BraceInfoAsvjy BraceInfoAsvjy
        {
            get { return _mBraceInfoAsvjy; }
            set { _mBraceInfoAsvjy = value; }
        }

        public BraceInfoAsc BraceInfoAsc
        {
            get { return _mBraceInfo1; }
            set { _mBraceInfo1 = value; }
        }

        public BraceInfoλc BraceInfoλc
        {
            get { return _mBraceInfoλc; }
            set { _mBraceInfoλc = value; }
        }


        public BraceInfoAst BraceInfoAst
        {
            get { return _mBraceInfoAst; }
            set { _mBraceInfoAst = value; }
        }


        public BraceInfoAsb BraceInfoAsb
        {
            get { return _mBraceInfoAsb; }
            set { _mBraceInfoAsb = value; }
        }


        public BraceInfoAsv BraceInfoAsv
        {
            get { return _mBraceInfoAsv; }
            set { _mBraceInfoAsv = value; }
        }

        public BraceInfoAszt BraceInfoAszt
        {
            get { return _mBraceInfoAszt; }
            set { _mBraceInfoAszt = value; }
        }

        public BraceInfoAszb BraceInfoAszb
        {
            get { return _mBraceInfoAszb; }
            set { _mBraceInfoAszb = value; }
        }

        public BraceInfoAsxt BraceInfoAsxt
        {
            get { return _mBraceInfoAsxt; }
            set { _mBraceInfoAsxt = value; }
        }


        public BraceInfoAsyt BraceInfoAsyt
        {
            get { return _mBraceInfoAsyt; }
            set { _mBraceInfoAsyt = value; }
        }


        public BraceInfoAsxb BraceInfoAsxb
        {
            get { return _mBraceInfoAsxb; }
            set { _mBraceInfoAsxb = value; }
        }


        public BraceInfoAsyb BraceInfoAsyb
        {
            get { return _mBraceInfoAsyb; }
            set { _mBraceInfoAsyb = value; }
        }


        public BraceInfoAsvx BraceInfoAsvx
        {
            get { return _mBraceInfo3; }
            set { _mBraceInfo3 = value; }
        }


        public BraceInfoAsvy BraceInfoAsvy
        {
            get { return _mBraceInfo4; }
            set { _mBraceInfo4 = value; }
        }

        /// <summary>
        /// Strips a leading single-digit marker in parentheses before the base parse, so "(2) 45"
        /// becomes "45". A two-digit marker such as "(12)" does not match the pattern and passes
        /// through unchanged.
        /// </summary>
        protected override void ParseNumber(string strLine)
        {
            //前缀可能存在型钢的多个（数字）开头。
            if (Regex.IsMatch(strLine, @"^\(\d\)"))
            {
                strLine = strLine.Substring(3).Trim();
            }

            base.ParseNumber(strLine);
        }

        private void ParseCover(List<string> lines, int nStartLine)
        {

        }

        private void ParseInfo(List<string> lines, int nStartLine)
        {

        }

        /// <summary>
        /// A new shear capacity object, with CB_XF and CB_YF at 0, replaces the previous one before
        /// the base parser runs. The H, cross and channel overrides below do the same.
        /// </summary>
        protected override int ParseRect(List<string> lines, int nStartLine)
        {
            _mBrace抗剪承载力 = new Brace抗剪承载力();

            return base.ParseRect(lines, nStartLine);
        }

        /// <summary>
        /// Circle parsing creates a fresh shear capacity object for CreateCircleRebar.
        /// </summary>
        protected override int ParseCircle(List<string> lines, int nStartLine)
        {
            _mBrace抗剪承载力 = new Brace抗剪承载力();

            return base.ParseCircle(lines, nStartLine);
        }

        protected override int ParseH(List<string> lines, int nStartLine)
        {
            _mBrace抗剪承载力 = new Brace抗剪承载力();

            return base.ParseH(lines, nStartLine);
        }

        protected override int ParseCross(List<string> lines, int nStartLine)
        {
            _mBrace抗剪承载力 = new Brace抗剪承载力();


            return base.ParseCross(lines, nStartLine);
        }

        protected override int Parse槽形(List<string> lines, int nStartLine)
        {
            _mBrace抗剪承载力 = new Brace抗剪承载力();

            return base.Parse槽形(lines, nStartLine);
        }

        /// <summary>
        /// Starts a new steel result before each steel block is parsed, so ratios from an earlier
        /// block are not kept.
        /// </summary>
        protected override int ParseSteel(List<string> lines, int nStartPos)
        {
            _mBraceSteelResult = new BraceSteelResult();

            return base.ParseSteel(lines, nStartPos);
        }

        /// <summary>
        /// Builds a BraceCross model from the base class's _mW3 sizes. The first two dimensions
        /// subtract A, so _mW3x 400 and A 50 give 350. The clear width is _mW3b - 2 * _mW3tf, so
        /// 200 and 10 give 180.
        /// </summary>
        private RENLATIA.SydeTro.Brace.Cross.STBraceCCrossRIn Create槽形Rebar(YjkReadConfig config)
        {
            double valueCB_XF = Brace抗剪承载力.CB_XF;
            double valueCB_YF = Brace抗剪承载力.CB_YF;

            var steelType = RENLATIA.SydeTro.Brace.Cross.BraceSteelType.包钢;
            // The effective length factors are passed as doubles, while A and the section sizes
            // are narrowed to float.
            double lgx = Lgx, lgy = Lgy;
            var sts = new RENLATIA.SydeTro.Brace.Cross.BraceCross(lgx, lgy, (float)A, steelType, (float)(_mW3x - A), (float)(_mW3y - A), (float)_mW3tf, (float)(_mW3b - 2 * _mW3tf), (float)_mW3tw);

            double fy = Fy;
            double fyv = Fyv;
            double rcc = Rcc;
            var nFG = Nfg;
            var _α = RENLATIA.SydeTro.XcAnalysis.Force.JointType.None;

            // All four builders share this argument order: section, tensile and shear steel
            // strengths, concrete strength, the two shear capacity values, then cover and axial
            // force narrowed to float, and the joint type.
            var model = new RENLATIA.SydeTro.Brace.Cross.STBraceCCrossRIn(
                sts,
                fy,
                fyv,
                rcc,
                valueCB_XF,
                valueCB_YF,
                (float)Cover,
                (float)nFG,
                _α
                );

            return model;
        }

        /// <summary>
        /// Uses the same cross model as the channel builder, but the first two sizes are H - A and
        /// _mW3x - A instead of _mW3x - A and _mW3y - A.
        /// </summary>
        private RENLATIA.SydeTro.Brace.Cross.STBraceCCrossRIn CreateHRebar(YjkReadConfig config)
        {
            double valueCB_XF = Brace抗剪承载力.CB_XF;
            double valueCB_YF = Brace抗剪承载力.CB_YF;

            var steelType = RENLATIA.SydeTro.Brace.Cross.BraceSteelType.包钢;
            double lgx = Lgx, lgy = Lgy;
            var sts = new RENLATIA.SydeTro.Brace.Cross.BraceCross(lgx, lgy, (float)A, steelType, (float)(H - A), (float)(_mW3x - A), (float)_mW3tf, (float)(_mW3b - 2 * _mW3tf), (float)_mW3tw);

            double fy = Fy;
            double fyv = Fyv;
            double rcc = Rcc;
            var nFG = Nfg;
            var _α = RENLATIA.SydeTro.XcAnalysis.Force.JointType.None;

            var model = new RENLATIA.SydeTro.Brace.Cross.STBraceCCrossRIn(
                sts,
                fy,
                fyv,
                rcc,
                valueCB_XF,
                valueCB_YF,
                (float)Cover,
                (float)nFG,
                _α
                );

            return model;
        }

        /// <summary>
        /// Uses BraceRect, whose constructor takes the steel type first and then the length
        /// factors, unlike BraceCross; H, B and A follow as floats.
        /// </summary>
        private RENLATIA.SydeTro.Brace.Rect.STBraceCRectRIn CreateRectRebar(YjkReadConfig config)
        {
            //新建赋值对象，并且给对象赋值进行返回
            double valueCB_XF = Brace抗剪承载力.CB_XF;
            double valueCB_YF = Brace抗剪承载力.CB_YF;
            var steelType = RENLATIA.SydeTro.Brace.Cross.BraceSteelType.包钢;
            double lgx = Lgx, lgy = Lgy;
            var sts = new RENLATIA.SydeTro.Brace.Rect.BraceRect(steelType, lgx, lgy, (float)H, (float)B, (float)A);

            double fy = Fy;
            double fyv = Fyv;
            double rcc = Rcc;
            // Nfg is narrowed to float when passed to the model, so the axial force keeps only
            // about seven significant digits.
            var nFG = Nfg;
            var _α = RENLATIA.SydeTro.XcAnalysis.Force.JointType.None;

            var model = new RENLATIA.SydeTro.Brace.Rect.STBraceCRectRIn(
                sts,
                fy,
                fyv,
                rcc,
                valueCB_XF,
                valueCB_YF,
                (float)Cover,
                (float)nFG,
                _α
                );
            return model;
        }

        /// <summary>
        /// The circle builder passes Diameter unchanged as its only size and returns the round
        /// model type rather than a Rect or Cross one.
        /// </summary>
        private RENLATIA.SydeTro.Round.STBraceCRoundRIn CreateCircleRebar(YjkReadConfig config)
        {
            //新建赋值对象，并且给对象赋值进行返回
            double valueCB_XF = Brace抗剪承载力.CB_XF;
            double valueCB_YF = Brace抗剪承载力.CB_YF;
            var steelType = RENLATIA.SydeTro.Brace.Cross.BraceSteelType.包钢;
            double lgx = Lgx, lgy = Lgy;
            var sts = new RENLATIA.SydeTro.Round.BraceCircle(steelType, lgx, lgy, Diameter);

            double fy = Fy;
            double fyv = Fyv;
            double rcc = Rcc;
            var nFG = Nfg;
            var _α = RENLATIA.SydeTro.XcAnalysis.Force.JointType.None;

            var model = new RENLATIA.SydeTro.Round.STBraceCRoundRIn(
                sts,
                fy,
                fyv,
                rcc,
                valueCB_XF,
                valueCB_YF,
                (float)Cover,
                (float)nFG,
                _α
                );
            return model;
        }

        /// <summary>
        /// ToRebar routes the L形, L形对焊, T形 and 十字形 section types here, so a change to this builder
        /// affects all four.
        /// </summary>
        private RENLATIA.SydeTro.Brace.Cross.STBraceCCrossRIn CreateCrossRebar(YjkReadConfig config)
        {
            double valueCB_XF = Brace抗剪承载力.CB_XF;
            double valueCB_YF = Brace抗剪承载力.CB_YF;

            var steelType = RENLATIA.SydeTro.Brace.Cross.BraceSteelType.包钢;
            double lgx = Lgx, lgy = Lgy;
            // The fourth size is the web clear height H - 2*tf, e.g. H 300 and tf 12 give 276.
            var sts = new RENLATIA.SydeTro.Brace.Cross.BraceCross(lgx, lgy, (float)A, steelType, (float)H, (float)B, (float)tf, (float)(H - 2 * tf), (float)tw);

            double fy = Fy;
            double fyv = Fyv;
            double rcc = Rcc;
            var nFG = Nfg;
            var _α = RENLATIA.SydeTro.XcAnalysis.Force.JointType.None;

            var model = new RENLATIA.SydeTro.Brace.Cross.STBraceCCrossRIn(
                sts,
                fy,
                fyv,
                rcc,
                valueCB_XF,
                valueCB_YF,
                (float)Cover,
                (float)nFG,
                _α
                );
            return model;
        }

        /// <summary>
        /// Dispatches on SecType to the builder for that shape. Rect, Circle, H and 槽形 each have
        /// their own builder, while the remaining four listed types share CreateCrossRebar.
        /// </summary>
        public override BaseInput ToRebar(YjkReadConfig config)
        {
            switch (this.SecType)
            {
                case SectionType.Rect:
                    return CreateRectRebar(config);

                case SectionType.Circle:
                    return CreateCircleRebar(config);

                case SectionType.H:
                    return CreateHRebar(config);

                case SectionType.槽形:
                    return Create槽形Rebar(config);

                case SectionType.L形:
                    return CreateCrossRebar(config);

                case SectionType.L形对焊:
                    return CreateCrossRebar(config);

                case SectionType.T形:
                    return CreateCrossRebar(config);

                case SectionType.十字形:
                    return CreateCrossRebar(config);

                // Any other section type gets an empty rect model from its parameterless
                // constructor, with none of the parsed values copied in.
                default:
                    return new RENLATIA.SydeTro.Brace.Rect.STBraceCRectRIn();
            }
        }

        /// <summary>
        /// Captures the single non-space character after "SteelSlabBu(1)-", so "SteelSlabBu(1)-H"
        /// yields "H".
        /// </summary>
        private static Regex _mPickSecType = new Regex(@"SteelSlabBu\(1\)-(\S)");
        /// <summary>
        /// Captures the run of digits at the very end of a line, so "Brace 15" yields "15".
        /// </summary>
        private static Regex _mPickNum = new Regex(@"(\d+)$");
    }
}
