/*
 * Holds one column's design data read from report lines and builds cross-section rebar inputs from
 * data the base class already holds. The section parsers override the base ones. Rectangular,
 * round and H parsers first read the cover from a fixed line and the axial compression ratio from
 * the first bracketed line after an offset. Cross and 槽形 parsers read only the ratio. Each then
 * hands the lines to the base parser at a further offset and returns its result. ParseNumber
 * splits a rebar line into a name and two rebar strings kept in base lists. The H and 槽形 builders
 * fill a STColumnCCrossRIn from wall geometry, width data and picked steel grades.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using RENLATIA.SydeTro.Column.Cross;
using RENLATIA.SydeTro.Column.Rect;
using RENLATIA.SydeTro.Material;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Column.Round;
using RENLATIA.SydeTro.XcAnalysis.Force;

namespace RENLATIA.YJK
{
    /// <summary>
    /// Column data built up in steps: the parse overrides fill Cover, Uc_G and the base's rebar
    /// lists, while the other properties are plain holders that no code in this class sets.
    /// </summary>
    class ColumnRebarInfo : RebarInfo
    {
        /// <summary>
        /// Backing fields of the result properties below; each property reads and writes its field
        /// directly, with no checks.
        /// </summary>
        private 抗剪承载力 _m抗剪承载力;
        private ColumnInfoAsc _mColumnInfoAsc;
        private ColumnInfoλc _mColumnInfoλc;
        private ColumnInfoAst _mColumnInfoAst;
        private ColumnInfoAsb _mColumnInfoAsb;
        private ColumnInfoAsv _mColumnInfoAsv;
        private ColumnInfoAszt _mColumnInfoAszt;
        private ColumnInfoAszb _mColumnInfoAszb;
        private ColumnInfoAsxt _mColumnInfoAsxt;
        private ColumnInfoAsyt _mColumnInfoAsyt;
        private ColumnInfoAsxb _mColumnInfoAsxb;
        private ColumnInfoAsyb _mColumnInfoAsyb;
        private ColumnInfoAsvx _mColumnInfoAsvx;
        private ColumnInfoAsvy _mColumnInfoAsvy;
        private ColumnInfoAsvjx _mColumnInfoAsvjx;
        private ColumnInfoAsvjy _mColumnInfoAsvjy;
        private JointType _jointTypeI;
        private JointType _jointTypeJ;
        private ColumnSteelResult _mColumnSteelResult;

        public double Cover { get; set; } // 保护层厚度
        public double Cx { get; set; } //截面 x (宽)
        public double Cy { get; set; } //截面 y  (高)
        public double Lcx { get; set; }
        public double Lcy { get; set; }
        public double Nfc { get; set; }
        public double Nfc_gz { get; set; }
        public double Rcc { get; set; } //混凝土强度(N/mm2)  

        public double Fy { get; set; }//纵筋抗拉强度
        public double Fyv { get; set; }//箍筋抗拉强度
        public double livec { get; set; }//层高
        /// <summary>
        /// 计算长度X
        /// </summary>
        public double jzx { get; set; }
        /// <summary>
        /// 计算长度Y
        /// </summary>
        public double jzy { get; set; }

        /// <summary>
        /// 上端正弯矩调幅系数
        /// </summary>
        public double ηmu { get; set; }
        /// <summary>
        /// 上端剪力调幅系数
        /// </summary>
        public double ηvu { get; set; }

        /// <summary>
        /// 下端负弯矩调幅系数
        /// </summary>
        public double ηmd { get; set; }
        /// <summary>
        /// 下端剪力调幅系数
        /// </summary>
        public double ηvd { get; set; }

        public double Nu_G { get; set; }
        public double Uc_G { get; set; }//轴压比
        public ConcreteLevel ColumnConcreteLevel { get; set; }
        public 抗剪承载力 抗剪承载力 { get { return _m抗剪承载力; } set { _m抗剪承载力 = value; } }
        public ColumnInfoAsc ColumnInfoAsc { get { return _mColumnInfoAsc; } set { _mColumnInfoAsc = value; } }
        public ColumnInfoλc ColumnInfoλc { get { return _mColumnInfoλc; } set { _mColumnInfoλc = value; } }//柱剪跨比λ
        public ColumnInfoAst ColumnInfoAst { get { return _mColumnInfoAst; } set { _mColumnInfoAst = value; } }//柱全部纵筋总面积As
        public ColumnInfoAsb ColumnInfoAsb { get { return _mColumnInfoAsb; } set { _mColumnInfoAsb = value; } }//柱全部纵筋总面积As
        public ColumnInfoAsv ColumnInfoAsv { get { return _mColumnInfoAsv; } set { _mColumnInfoAsv = value; } }//柱箍筋面积Asv
        public ColumnInfoAszt ColumnInfoAszt { get { return _mColumnInfoAszt; } set { _mColumnInfoAszt = value; } }//全部上部纵向钢筋面积
        public ColumnInfoAszb ColumnInfoAszb { get { return _mColumnInfoAszb; } set { _mColumnInfoAszb = value; } }//全部下部纵向钢筋面积
        public ColumnInfoAsxt ColumnInfoAsxt { get { return _mColumnInfoAsxt; } set { _mColumnInfoAsxt = value; } }
        public ColumnInfoAsyt ColumnInfoAsyt { get { return _mColumnInfoAsyt; } set { _mColumnInfoAsyt = value; } }
        public ColumnInfoAsxb ColumnInfoAsxb { get { return _mColumnInfoAsxb; } set { _mColumnInfoAsxb = value; } }
        public ColumnInfoAsyb ColumnInfoAsyb { get { return _mColumnInfoAsyb; } set { _mColumnInfoAsyb = value; } }
        public ColumnInfoAsvx ColumnInfoAsvx { get { return _mColumnInfoAsvx; } set { _mColumnInfoAsvx = value; } }
        public ColumnInfoAsvy ColumnInfoAsvy { get { return _mColumnInfoAsvy; } set { _mColumnInfoAsvy = value; } }
        public ColumnInfoAsvjx ColumnInfoAsvjx { get { return _mColumnInfoAsvjx; } set { _mColumnInfoAsvjx = value; } }
        public ColumnInfoAsvjy ColumnInfoAsvjy { get { return _mColumnInfoAsvjy; } set { _mColumnInfoAsvjy = value; } }
        public JointType JointTypeI { get { return _jointTypeI; } set { _jointTypeI = value; } } // 节点类型
        public JointType JointTypeJ { get { return _jointTypeJ; } set { _jointTypeJ = value; } } // 节点类型
        public ColumnSteelResult ColumnSteelResult { get { return _mColumnSteelResult; } set { _mColumnSteelResult = value; } }
        /// <summary>
        /// Strips a leading '[', then everything from the last '#' and the last ']', and only acts
        /// on a line holding "纵筋=". The "纵筋=" and "箍筋=" labels are removed so the comma split
        /// leaves bare values; the column-number field is skipped, so the name lands at index 0 and
        /// the two rebar strings at 1 and 2.
        /// </summary>
        protected override void ParseNumber(string strLine)
        {
            //[   柱号 :B16   ,柱配筋.##  ]
            //[   KZ1518       ,  纵筋=4  22            ,  箍筋=4x8@100  ]
            if (string.IsNullOrEmpty(strLine))return;
            // Only one leading '[' is removed. The '#' cut runs before the ']' cut, so text after
            // a '#' is dropped even inside the brackets. The header sample becomes "   柱号 :B16
            // ,柱配筋.#", which has no "纵筋=" and is ignored.
            if (strLine.StartsWith("[")) strLine = strLine.Substring(1);
            int ind = strLine.LastIndexOf("#");
            if (ind != -1) strLine = strLine.Substring(0, ind);
            ind = strLine.LastIndexOf("]");
            if (ind != -1) strLine = strLine.Substring(0, ind);
            // Worked example with the second sample: after the cuts and label removal, the comma
            // split gives "   KZ1518 ...", "  4  22 ..." and "  4x8@100  ". These trim to KZ1518,
            // "4  22" and "4x8@100", which become the name and the two RebarData entries.
            if (strLine.IndexOf("纵筋=") > -1)            
            {
                strLine = strLine.Replace("纵筋=", "");
                strLine = strLine.Replace("箍筋=", "");
                var strs = strLine.Split(',');
                int i;
                for (i = 0; i < strs.Length; i++)
                {
                    var str = strs[i];
                    // A field holding "柱号 " is not stored, so it can never become the name at
                    // index 0.
                    if (str.IndexOf("柱号 ") > -1)
                    {
                        continue;
                    }
                    DataStrList.Add(str.Trim());
                }
                // Indexes 0 to 2 are read from the start of DataStrList, not from the entries this
                // call added, so the first three stored fields decide the name and rebar strings;
                // the line must leave at least three stored fields.
                ColumnInfoName = DataStrList[0];
                RebarData.Add(DataStrList[1]);
                RebarData.Add(DataStrList[2]);
            }
        }
        /// <summary>
        /// 保护层厚度
        /// </summary>
        /// <param name="lines"></param>
        /// <param name="nStartLine"></param>
        private void ParseCover(List<string> lines, int nStartLine)
        {
            string[] ss = lines[nStartLine + 2].Split(',');
            if (ss.Length >= 3)
                Cover = Convert.ToDouble(ss[2].Substring(0,ss[2].Length-1));
        }
        private void ParseInfo(List<string> lines, int nStartLine)
        {
            // Scans forward to the first non-blank line starting with '['. Only that line is
            // examined, because the break after the bracket block ends the scan whether or not the
            // ratio was found.
            for(int i=nStartLine;i<lines.Count;i++)
            {
                string strLine = lines[i].Trim();
                if (string.IsNullOrEmpty(strLine))
                {
                    continue;
                }
                if (strLine[0] == '[')
                {
                    strLine = strLine.TrimStart('[').TrimEnd(']');
                    string[] wrappers = strLine.Split(',');

                    for (int j = 0; j < wrappers.Length; j++)
                    {
                        // Each comma field is split on ':'. For example, the field " 轴压比: 0.65 "
                        // gives the label " 轴压比" and the value " 0.65 ", and Uc_G becomes 0.65.
                        string[] strs = wrappers[j].Split(':');

                        for (int k = 0; k < strs.Length; k++)
                        {                           
                            string strPart = strs[k].Trim();
                            if(strPart.StartsWith("轴压比"))
                            {
                                // Setting j past the last field stops the outer loop once this
                                // field is done; the value is always taken from the part after the
                                // first ':', whichever part held the label.
                                j = wrappers.Length;
                                Uc_G = Convert.ToDouble(strs[1]);
                                break;
                            }                                
                        }
                    }
                    break;
                }
            }            
        }

        /// <summary>
        /// Rectangular sections: the cover comes from the third line, the ratio search starts
        /// fifteen lines on, and the base parser starts ten lines on; its return value is passed
        /// back unchanged.
        /// </summary>
        protected override int ParseRect(List<string> lines, int nStartLine)
        {
            ParseCover(lines, nStartLine);
            ParseInfo(lines, nStartLine+15);
            return base.ParseRect(lines, nStartLine + 10);
        }

        /// <summary>
        /// Round sections use the same three offsets as rectangular ones.
        /// </summary>
        protected override int ParseCircle(List<string> lines, int nStartLine)
        {
            ParseCover(lines, nStartLine);
            ParseInfo(lines, nStartLine + 15);
            return base.ParseCircle(lines, nStartLine + 10);
        }

        /// <summary>
        /// H sections start the ratio search ten lines on, the same line the base parser starts at.
        /// </summary>
        protected override int ParseH(List<string> lines, int nStartLine)
        {
            ParseCover(lines, nStartLine);
            ParseInfo(lines, nStartLine + 10);
            return base.ParseH(lines, nStartLine + 10);
        }

        /// <summary>
        /// Cross sections read no cover; the ratio search and the base parser both start five lines
        /// on.
        /// </summary>
        protected override int ParseCross(List<string> lines, int nStartLine)
        {
            ParseInfo(lines, nStartLine + 5);
            return base.ParseCross(lines, nStartLine + 5);
        }

        /// <summary>
        /// 槽形 sections use the cross offsets: no cover, with the ratio search and the base parser
        /// both starting five lines on.
        /// </summary>
        protected override int Parse槽形(List<string> lines, int nStartLine)
        {

            ParseInfo(lines, nStartLine + 5);
            return base.Parse槽形(lines, nStartLine + 5);
        }

        /// <summary>
        /// Reads nothing for steel sections and reports 0.
        /// </summary>
        protected override int ParseSteel(List<string> lines, int nStartPos)
        {
            return 0;
        }

        /// <summary>
        /// Fills a cross-section input from geometry the base already holds: WallInfo corners, the
        /// WallExtX and WallExtY extents, WideInfo[8].X and the grades in SteelGradePicks. config
        /// is not read.
        /// </summary>
        private STColumnCCrossRIn Create槽形Rebar(YjkReadConfig config)
        {
            STColumnCCrossRIn rebar = new STColumnCCrossRIn();
            // The reads below need at least four WallInfo entries, nine WideInfo entries and three
            // SteelGradePicks entries.
            double maxHoleBottomX = WallInfo[2].X;
            double minHoleTopX = WallInfo[3].X;
            double holeMaxy = WallInfo[0].Y;
            rebar.SteelⅢ = true;
            rebar.SteelⅣ = true;
            rebar.SteelⅤ = true;
            rebar.SteelⅥ = true;

            // Region lengths are measured from the section centre. With WallExtX 600 and
            // WallInfo[2].X 450, Lⅰⅱⅲ is 150. With WallInfo[3].X 200, LⅣ is 300 - 200 + 100 = 200.
            rebar.Lⅰⅱⅲ = (float)(maxHoleBottomX - WallExtX / 2);
            // The cast binds before the division, so each width is a float sixth of an extent,
            // e.g. 100 for an extent of 600.
            rebar.宽Ⅲ = (float)WallExtY / 6;

            rebar.LⅣ = (float)(WallExtX / 2 - minHoleTopX) + 100;
            rebar.宽Ⅴ = (float)WallExtY / 6;

            rebar.LⅤ = (float)(holeMaxy - WallExtY / 2);
            rebar.宽Ⅵ = (float)WallExtX / 6;

            rebar.LⅥ = 1;
            rebar.宽Ⅶ = (float)WallExtX / 6;

            rebar.x开间 = (float)WallExtX;
            // x层高 and y层高 both take the same WideInfo[8].X value.
            rebar.x层高 = (float)WideInfo[8].X;
            rebar.y开间 = (float)WallExtY;
            rebar.y层高 = (float)WideInfo[8].X;

            rebar.Name = strLabel;
            // SteelGradePicks[0] gives the grade for the longitudinal, 牛腿箍筋, ⅢⅤ and Ⅳ bars; only
            // Ⅱ区暗柱箍筋 uses SteelGradePicks[2]. All three bar sets start at diameter 14 and spacing
            // 200.
            var steelGrade = SteelGradePicks[0];
            rebar.纵筋级别 = steelGrade.HRBtoPKPM();

            rebar.牛腿箍筋级别 = steelGrade.HRBtoPKPM();

            rebar.ⅢⅤ区分布筋1 = new RebarSteel { Grade = steelGrade.HRBtoPKPM(), Distance = 200, Diameter = 14 };

            rebar.Ⅳ区暗柱箍筋1 = new RebarSteel { Grade = steelGrade.HRBtoPKPM(), Distance = 200, Diameter = 14 };

            rebar.Ⅱ区暗柱箍筋 = new RebarSteel { Grade = SteelGradePicks[2].HRBtoPKPM(), Distance = 200, Diameter = 14 };


            packBarLabel(rebar, true);
            return rebar;
        }

        /// <summary>
        /// Builds the same input as Create槽形Rebar, field for field, from the same base data.
        /// </summary>
        private STColumnCCrossRIn CreateHRebar(YjkReadConfig config)
        {
            STColumnCCrossRIn rebar = new STColumnCCrossRIn();
            double maxHoleBottomX = WallInfo[2].X;
            double minHoleTopX = WallInfo[3].X;
            double holeMaxy = WallInfo[0].Y;
            rebar.SteelⅢ = true;
            rebar.SteelⅣ = true;
            rebar.SteelⅤ = true;
            rebar.SteelⅥ = true;

            rebar.Lⅰⅱⅲ = (float)(maxHoleBottomX - WallExtX / 2);
            rebar.宽Ⅲ = (float)WallExtY / 6;

            rebar.LⅣ = (float)(WallExtX / 2 - minHoleTopX) + 100;
            rebar.宽Ⅴ = (float)WallExtY / 6;

            rebar.LⅤ = (float)(holeMaxy - WallExtY / 2);
            rebar.宽Ⅵ = (float)WallExtX / 6;

            rebar.LⅥ = 1;
            rebar.宽Ⅶ = (float)WallExtX / 6;

            rebar.x开间 = (float)WallExtX;
            rebar.x层高 = (float)WideInfo[8].X;
            rebar.y开间 = (float)WallExtY;
            rebar.y层高 = (float)WideInfo[8].X;

            rebar.Name = strLabel;
            var steelGrade = SteelGradePicks[0];
            rebar.纵筋级别 = steelGrade.HRBtoPKPM();

            rebar.牛腿箍筋级别 = steelGrade.HRBtoPKPM();

            rebar.ⅢⅤ区分布筋1 = new RebarSteel { Grade = steelGrade.HRBtoPKPM(), Distance = 200, Diameter = 14 };

            rebar.Ⅳ区暗柱箍筋1 = new RebarSteel { Grade = steelGrade.HRBtoPKPM(), Distance = 200, Diameter = 14 };

            rebar.Ⅱ区暗柱箍筋 = new RebarSteel { Grade = SteelGradePicks[2].HRBtoPKPM(), Distance = 200, Diameter = 14 };

            packBarLabel(rebar, true);
            return rebar;
        }

        private STColumnCRectRIn CreateRectRebar(YjkReadConfig config)
        {
            return null;
        }

        private STColumnCRoundRIn CreateCircleRebar(YjkReadConfig config)
        {
            return null;
        }

        private STColumnCCrossRIn CreateCrossRebar(YjkReadConfig config)
        {
            return null;
        }

        /// <summary>
        /// Builds nothing for any section kind and returns null.
        /// </summary>
        public override BaseInput ToRebar(YjkReadConfig config)
        {
            return null;
        }

        public ColumnRebarInfo()
        {
        }

        #region 正则表达式
        /// <summary>
        /// Patterns compiled once in the static constructor and shared by every instance.
        /// </summary>
        static readonly Regex _mPickSecType;
        static readonly Regex _mPickNum;
        #endregion
        /// <summary>
        /// _mPickSecType matches the word characters right after "柱号 :", which is B16 in the header
        /// sample. _mPickNum puts the text after "纵筋=" into group sss, up to ", 箍筋=", and the rest
        /// into group ddd.
        /// </summary>
        static ColumnRebarInfo()
        {
            #region 02 配筋 通配
            //KZ1518       ,  纵筋=4  22            ,  箍筋=4x8@100  
            _mPickSecType = new Regex(@"(?<=柱号 :)\w+", RegexOptions.ExplicitCapture | RegexOptions.Compiled);
            _mPickNum = new Regex(@"(?<=纵筋=)(?<sss>.+), 箍筋=(?<ddd>.+)", RegexOptions.Compiled);
            #endregion
        }
    }
    /// <summary>
    /// 柱箍筋信息结果
    /// </summary>
    class ColumnSteelResult
    {
        /// <summary>
        /// Uc=N/(fc*A)计算时的组合序号
        /// </summary>
        public int UcIndex { get; set; }
        /// <summary>
        /// 构件控制内力
        /// </summary>
        public double Nu { get; set; }
        /// <summary>
        /// 柱最大设计轴压比
        /// </summary>
        public double Uc { get; set; }
        /// <summary>
        /// F1>0表示为小偏心受压构件时，的内力组合序号
        /// </summary>
        public int F1Index { get; set; }
        /// <summary>
        /// F1>0表示为小偏心受压构件
        /// </summary>
        public double F1 { get; set; }
        /// <summary>
        /// f1<0表示为大偏心受拉构件
        /// </summary>
        public double f1 { get; set; }
        /// <summary>
        ///F2>0表示为小偏心受压构件时，的内力组合序号
        /// </summary>
        public int F2Index { get; set; }
        /// <summary>
        /// F2>0表示为小偏心受压构件
        /// </summary>
        public double F2 { get; set; }
        /// <summary>
        /// f2<0表示为大偏心受拉构件
        /// </summary>
        public double f2 { get; set; }
        public int F3Index { get; set; }
        public double F3 { get; set; }
        public double f3 { get; set; }
    }
}
