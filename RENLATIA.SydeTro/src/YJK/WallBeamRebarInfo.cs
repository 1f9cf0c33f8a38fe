/*
 * Parses one wall-beam entry of a text rebar report and turns it into rebar data. ParseRect drives
 * the parse: ParseNumber reads the fixed-width first line and branches on its section type field.
 * ParseInfo then reads lengths and the hoop name from the second line, and ParseCover reads cover,
 * bar counts and groove width from the third and fourth lines. ToRebar and ToRebar_linkbeam search
 * config.KeceilAst for this floor's WallBeamRebarInfoAst. When one is found, they build a
 * LinkBeamRebar from its top, bottom and stirrup values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using RENLATIA.XcEnum;
using RENLATIA.SydeTro.Material;
using RENLATIA.SydeTro.Rebar;
using System.Xml.Linq;

namespace RENLATIA.YJK
{
    class WallBeamRebarInfo :RebarInfo
    {
        /// <summary>
        /// 过梁保护层
        /// </summary>
        public double Cover { get; set; }

        /// <summary>
        /// 配筋长度
        /// </summary>
        public double Lwb { get; set; }

        /// <summary>
        /// 纵筋面筋根数
        /// </summary>
        public double Nfwb { get; set; }

        /// <summary>
        /// 构造筋面筋根数
        /// </summary>
        public double Nfwb_gz { get; set; }

        /// <summary>
        /// 纵筋底筋根数
        /// </summary>
        public double Rcwb { get; set; }

        /// <summary>
        /// 主筋抗拉强度设计值
        /// </summary>
        public double Fy { get; set; }

        /// <summary>
        /// 箍筋抗拉强度设计值
        /// </summary>
        public double Fyv { get; set; }

        /// <summary>
        /// 砖过梁独有属性，暂时用不着
        /// </summary>
        public string[] wallbeamproperty { get; set; }

        /// <summary>
        /// 砖过梁领带宽度
        /// </summary>
        public double livec { get; set; }

        /// <summary>
        /// 组合过梁钢筋层间距
        /// </summary>
        public double stif { get; set; }

        /// <summary>
        /// 截面塑性抵抗矩x
        /// </summary>
        public double jzx { get; set; }

        /// <summary>
        /// 截面塑性抵抗矩y
        /// </summary>
        public double jzy { get; set; }

        /// <summary>
        /// 组合梁强度影响系数
        /// </summary>
        public double tf { get; set; }

        /// <summary>
        /// 截面腹板中孔洞个数
        /// </summary>
        public double nj { get; set; }

        /// <summary>
        /// 曲梯连梁强度折减系数
        /// </summary>
        public double ηv { get; set; }

        /// <summary>
        /// 墙梁配筋信息
        /// </summary>
        public ConcreteLevel WallBeamConcreteLevel { get; set; }

        /// <summary>
        /// 墙梁钢筋配筋
        /// </summary>
        public LinkBeamRebar WallBeamRebar { get; set; }

        /// <summary>
        /// 拿墙洞口处理后的筋
        /// </summary>
        public LinkBeamRebar LinkBeamRebar { get; set; }

        protected override void ParseNumber(string strLine)
        {

            // Columns 30 to 35 hold the section type. A value of 1 defers to the base parser, 2
            // fills the fields below, and any other value leaves the rest of the line unread. A
            // non-numeric field makes Convert throw.
            this.SectionType = Convert.ToInt32(SubString(strLine, 30, 6));
            if (this.SectionType == 1)
            {
                base.ParseNumber(strLine);
            }
            else if (this.SectionType == 2)
            {
                // The 16-character property field is split on 'X', so "240X120" yields two parts.
                this.wallbeamproperty = SubString(strLine, 36, 16).Split('X');
                this.livec = Convert.ToDouble(SubString(strLine, 52, 8));
                this.stif = Convert.ToDouble(SubString(strLine, 60, 8));
                this.LRebarInfoBand.Width = Convert.ToDouble(SubString(strLine, 6, 8));
                this.RRebarInfoBand.Width = Convert.ToDouble(SubString(strLine, 14, 8));
                // Both bands take the same height from columns 22 to 29, while their widths come
                // from two separate fields.
                this.LRebarInfoBand.Height = Convert.ToDouble(SubString(strLine, 22, 8));
                this.RRebarInfoBand.Height = Convert.ToDouble(SubString(strLine, 22, 8));

                // Columns 68 to 87 and 104 to 127 are skipped.
                this.Fy = Convert.ToDouble(SubString(strLine, 88, 8));
                this.Fyv = Convert.ToDouble(SubString(strLine, 96, 8));
                this.jzx = Convert.ToDouble(SubString(strLine, 128, 8));
                this.jzy = Convert.ToDouble(SubString(strLine, 136, 8));
                this.tf = Convert.ToDouble(SubString(strLine, 144, 8));
                this.nj = Convert.ToDouble(SubString(strLine, 152, 8));
                this.ηv = Convert.ToDouble(SubString(strLine, 160, 8));
            }
        }

        //保护层厚度
        //SPLat AST MinAS
        private static Regex _mPickSecType = new Regex(@"\d+\.([\d]{2}).*\d+\.\d+\s+(\d+\.\d+)\s+(\d+\.\d+).*SPLat\s+\d+\.\d+\s+\d+\.\d+\s+(\d+\.\d+)\s+\d+\.\d+\s+(\d+\.\d+)");



        /// <summary>
        /// 分析保护层和配筋长度
        /// </summary>
        private void ParseCover(List<string> lines, int nStartLine)
        {
            // The integer dictionary built from the first line supplies Lwb from key 1, and key 3
            // selects the groove width below.
            var dict = Function.GetDictOfInt(1, lines[nStartLine]);
            var match = _mPickSecType.Match(lines[nStartLine + 1]);
            // Each captured value is multiplied by 10; a group 1 of "34" gives Cover 340.
            this.Cover = match.Groups[1].Value.ToDouble() * 10;
            this.Lwb = dict[1];
            this.Nfwb = match.Groups[2].Value.ToDouble() * 10;
            this.Rcwb = match.Groups[3].Value.ToDouble() * 10;
            this.Nfwb_gz = match.Groups[4].Value.ToDouble() * 10;
            // Key 3 selects the groove width: 1 gives 220 and also sets WallBeamConcreteLevel, 3
            // gives 100, 4 gives 120, and any other value gives 0.
            if (1 == dict[3])
            {
                this.WallBeamConcreteLevel = new ConcreteLevel(match.Groups[9].Value.ToDouble(), match.Groups[10].Value.ToDouble());
                this.GrooveWidth = 220;
            }
            else if (3 == dict[3])
            {
                this.GrooveWidth = 100;
            }
            else if (4 == dict[3])
            {
                this.GrooveWidth = 120;
            }
            else
            {
                this.GrooveWidth = 0;
            }
            //这里可以制定一个梁筋的类型，但是砖梁不需要
        }


        private void ParseInfo(List<string> lines, int nStartLine)
        {

            // The line is trimmed first, so every fixed column below counts from its first
            // non-blank character.
            var str = lines[nStartLine].Trim();
            if (str.Contains("*"))
            {
                // In the '*' form, the text before the first '*' becomes Count and the text after
                // it becomes Length3, while Length keeps its earlier value. Otherwise Length3 and
                // Length come from columns 0 to 5 and 6 to 13.
                var strs = str.Split('*');
                this.Length3 = strs[1].ToDouble();
                this.Count = Convert.ToInt32(strs[0]);
            }
            else
            {
                this.Length3 = Convert.ToDouble(SubString(str, 0, 6));
                this.Length = Convert.ToDouble(SubString(str, 6, 8));
            }
            // A flag of 9 in columns 14 to 16 skips reading the hoop name, so HoopRebarInfo.Name
            // keeps whatever value it had before.
            this.hoopinfoname_exit = Convert.ToInt32(SubString(str, 14, 3));
            if (this.hoopinfoname_exit != 9)
            {
                this.HoopRebarInfo.Name = SubString(str, 17, 3);
            }
            // Only a non-empty name is parsed with the _mPickBrState pattern. Otherwise the hoop
            // grade, length and count stay as they were.
            if (this.HoopRebarInfo.Name != "" && this.HoopRebarInfo.Name != null)
            {
                Match match = _mPickBrState.Match(this.HoopRebarInfo.Name);
                if (match.Groups.Count >= 3)
                {
                    this.HoopRebarInfo.Grade = match.Groups[0].Value.ToDouble();
                    this.HoopRebarInfo.Lenth1 = match.Groups[1].Value.ToDouble();
                    this.HoopRebarInfo.Count = (int)match.Groups[2].Value.ToDouble();
                }
            }
            //偏心距
            this.Length2 = Convert.ToDouble(SubString(str, 20, 8));
        }

        protected override int ParseRect(List<string> lines, int nStartPos)
        {
            // Reads four consecutive lines: the number line, the info line and the two cover
            // lines. The returned index is that of the first cover line.
            this.SectionType = 0;
            this.ParseNumber(lines[nStartPos]);
            this.ParseInfo(lines, nStartPos + 1);
            this.ParseCover(lines, nStartPos + 2);
            return nStartPos + 2;
        }


        /// <summary>
        /// 2个情况，正常情况需要判断范围内是否有洞口,上下2部分
        /// </summary>
        public override BaseInput ToRebar(YjkReadConfig config)
        {
            BaseInput baseinput = new BaseInput();
            // Finds the position in FloorList of the floor whose Index is this.Floor + 1. The same
            // position indexes KeceilAst.settingsApply. A result of -1, or a position past that
            // list's end, skips the search and leaves _wallbeam null.
            var index = config.FloorList.FindIndex(s => s.Index == this.Floor + 1);
            WallBeamRebarInfoAst _wallbeam = null;
            if (index >= 0 && index <= config.KeceilAst.settingsApply.Count - 1)
            {
                // astindex points at the following top-level entry. Matching compares each child's
                // ElementId of the current entry against that entry's ElementId.
                int astindex = index + 1;
                if (config.KeceilAst.settingsApply[index] != null)
                {
                    var asts = config.KeceilAst.settingsApply[index];
                    var icount = 0;
                    while (icount < asts.settingsApply.Count)
                    {
                        // A null following entry makes the search step down into the child at
                        // icount, move astindex on, and restart the child scan from 0.
                        if (astindex < config.KeceilAst.settingsApply.Count &&config.KeceilAst.settingsApply[astindex] == null)
                        {
                            asts = asts.settingsApply[icount];
                            icount = 0;
                            astindex++;
                            continue;
                        }
                        // A matching ElementId selects the WallBeamAstGroup item at the same child
                        // position, or null when the group is shorter; a match at child 2 with a
                        // two-item group gives null.
                        if (astindex < config.KeceilAst.settingsApply.Count && asts.settingsApply[icount].ElementId == config.KeceilAst.settingsApply[astindex].ElementId)
                        {
                            _wallbeam = (icount >= asts.containerWallBeam.WallBeamAstGroup.Count) ? null : asts.containerWallBeam.WallBeamAstGroup[icount];
                            astindex++;
                            break;
                        }
                        icount++;
                        // Once every child has been tried without a match, the same scan runs one
                        // level down in the last child. The outer loop then ends whether or not
                        // that scan found anything.
                        if (icount == asts.settingsApply.Count)
                        {
                            var asts2 = asts.settingsApply[icount - 1];
                            icount = 0;
                            while (icount < asts2.settingsApply.Count)
                            {
                                if (astindex < config.KeceilAst.settingsApply.Count && config.KeceilAst.settingsApply[astindex] == null)
                                {
                                    asts = asts2.settingsApply[icount];
                                    icount = 0;
                                    astindex++;
                                    continue;
                                }
                                if (astindex < config.KeceilAst.settingsApply.Count && asts2.settingsApply[icount].ElementId == config.KeceilAst.settingsApply[astindex].ElementId)
                                {
                                    _wallbeam = (icount >= asts2.containerWallBeam.WallBeamAstGroup.Count) ? null : asts2.containerWallBeam.WallBeamAstGroup[icount];
                                    astindex++;
                                    break;
                                }
                                icount++;
                            }
                            break;
                        }
                    }
                }
            }
            double grade = HoopRebarInfo.Grade;
            SlabSide beg = Beg;
            // The last argument is 100 for the Beg, End and BCenter stirrups, 10 for each band's
            // start side, 11 for its end side and 12 for RebarInfo1.
            HoopRebarInfo hri = new HoopRebarInfo(grade, beg.Lenth2, Beg.Count, Beg.Lenth4, Beg.Space, Beg.Lenth3, Lenth1, Lenth3, 100);
            double grade2 = HoopRebarInfo.Grade;
            SlabSide end = End;
            HoopRebarInfo hri2 = new HoopRebarInfo(grade2, end.Lenth2, End.Count, End.Lenth4, End.Space, End.Lenth3, Lenth1, Lenth3, 100);
            double grade3 = HoopRebarInfo.Grade;
            SlabSide bcenter = BCenter;
            HoopRebarInfo hri3 = new HoopRebarInfo(grade3, Lenth2, Count, Lenth4, bcenter.Space, Lenth, Lenth1, Lenth3, 100);
            double grade4 = LRebarInfoBand.Grade;
            SlabSide slabSide = this.LRebarInfoBand.StartSide(config);
            HoopRebarInfo hri4 = new HoopRebarInfo(grade4, slabSide.Lenth2, LRebarInfoBand.Count, slabSide.Lenth3, slabSide.Space, null, 0, 0, 10);
            double grade5 = LRebarInfoBand.Grade;
            SlabSide slabSide2 = this.LRebarInfoBand.EndSide(config);
            HoopRebarInfo hri5 = new HoopRebarInfo(grade5, slabSide2.Lenth2, LRebarInfoBand.Count, slabSide2.Lenth3, slabSide2.Space, null, 0, 0, 11);
            double grade6 = RRebarInfoBand.Grade;
            SlabSide slabSide3 = this.RRebarInfoBand.StartSide(config);
            HoopRebarInfo hri6 = new HoopRebarInfo(grade6, slabSide3.Lenth2, RRebarInfoBand.Count, slabSide3.Lenth3, slabSide3.Space, null, 0, 0, 10);
            double grade7 = RRebarInfoBand.Grade;
            SlabSide slabSide4 = this.RRebarInfoBand.EndSide(config);
            HoopRebarInfo hri7 = new HoopRebarInfo(grade7, slabSide4.Lenth2, RRebarInfoBand.Count, slabSide4.Lenth3, slabSide4.Space, null, 0, 0, 11);
            //墙过梁有时候是上下两个1，所有为了稳定，一般是取名字含有1的
            if (this.RebarInfo1.Names[0].Contains("1"))
            {
                // RebarInfo1.Names must have at least one entry, and only the first one is tested.
                SlabSide slabSide5 = this.RebarInfo1.StartSide(config);
                HoopRebarInfo hoopRebarInfo8 = new HoopRebarInfo(RebarInfo1.Grade, slabSide5.Lenth2, RebarInfo1.Count, slabSide5.Lenth3, slabSide5.Space, null, 0, 0, 12);
            }

            if (this.RebarInfo3.Name != "")
            {
                
                // The count sums the side counts and subtracts 1 for each side whose count exceeds
                // its position. Counts {3, 1, 4} give (3-1) + 1 + (4-1) = 6.
                var sideces = this.RebarInfo3.CenterSide(config);
                int count = 0;
                for (int i = 0; i < sideces.Length; i++)
                {
                    count += sideces[i].Count;
                    if (sideces[i].Count > i)
                    {
                        count--;
                    }
                }
                HoopRebarInfo hri8 = new HoopRebarInfo(RebarInfo3.Grade, RebarInfo3.Lenth2, count, null, sideces, null);
            }
            if (this.RebarInfo2.Name != "")
            {
                
                // Same counting rule as for RebarInfo3; counts {2, 2} give (2-1) + (2-1) = 2.
                var sideces = this.RebarInfo2.CenterSide(config);
                int count2 = 0;
                for (int j = 0; j < sideces.Length; j++)
                {
                    count2 += sideces[j].Count;
                    if (sideces[j].Count > j)
                    {
                        count2--;
                    }
                }
                HoopRebarInfo hri9 = new HoopRebarInfo(RebarInfo2.Grade, RebarInfo2.Lenth2, count2, null, sideces, null);
            }
            // The search result reaches callers only through WallBeamRebar. Nothing is added to
            // the BaseInput, so the new empty instance is what is returned.
            if (_wallbeam != null)
            {
                this.WallBeamRebar = new LinkBeamRebar(_wallbeam.TopSteel, _wallbeam.BottomSteel, _wallbeam.Asv);
            }
            return baseinput;
        }

        /// <summary>
        /// 暂做墙梁的输入模型使用
        /// </summary>
        public BaseInput ToRebar_linkbeam(YjkReadConfig config)
        {
            // Builds the same three stirrup zones as ToRebar, but does so before the search.
            BaseInput baseinput = new BaseInput();
            SlabSide beg = Beg;
            HoopRebarInfo hri = new HoopRebarInfo(HoopRebarInfo.Grade, beg.Lenth2, Beg.Count, Beg.Lenth4, Beg.Space, Beg.Lenth3, Lenth1, Lenth3, 100);
            SlabSide end = End;
            HoopRebarInfo hri2 = new HoopRebarInfo(HoopRebarInfo.Grade, end.Lenth2, End.Count, End.Lenth4, End.Space, End.Lenth3, Lenth1, Lenth3, 100);
            SlabSide bcenter = BCenter;
            HoopRebarInfo hri3 = new HoopRebarInfo(HoopRebarInfo.Grade, Lenth2, Count, Lenth4, bcenter.Space, Lenth, Lenth1, Lenth3, 100);
            // Same search as ToRebar, but without descending a level at null entries.
            var index = config.FloorList.FindIndex(s => s.Index == this.Floor + 1);
            WallBeamRebarInfoAst _wallbeam = null;
            if (index >= 0 && index <= config.KeceilAst.settingsApply.Count - 1)
            {
                int astindex =index+1;
                if (config.KeceilAst.settingsApply[index] != null)
                {
                    var asts = config.KeceilAst.settingsApply[index];
                    var icount = 0;
                    while (icount < asts.settingsApply.Count)
                    {
                        // Here a null following entry simply fails the match, so the scan moves to
                        // the next child and astindex stays where it is.
                        if (astindex < config.KeceilAst.settingsApply.Count && config.KeceilAst.settingsApply[astindex] != null && asts.settingsApply[icount].ElementId == config.KeceilAst.settingsApply[astindex].ElementId)
                        {
                            _wallbeam = (icount >= asts.containerWallBeam.WallBeamAstGroup.Count) ? null : asts.containerWallBeam.WallBeamAstGroup[icount];
                            astindex++;
                            break;
                        }
                        icount++;
                        if (icount == asts.settingsApply.Count)
                        {
                            var asts2 = asts.settingsApply[icount-1];
                            icount = 0;
                            while (icount < asts2.settingsApply.Count)
                            {
                                if (astindex < config.KeceilAst.settingsApply.Count && config.KeceilAst.settingsApply[astindex] != null && asts2.settingsApply[icount].ElementId == config.KeceilAst.settingsApply[astindex].ElementId)
                                {
                                    _wallbeam = (icount >= asts2.containerWallBeam.WallBeamAstGroup.Count) ? null : asts2.containerWallBeam.WallBeamAstGroup[icount];
                                    astindex++;
                                    break;
                                }
                                icount++;
                            }
                            break;
                        }
                    }
                }
            }
            if (_wallbeam != null)
            {
                // Sets LinkBeamRebar, not WallBeamRebar. With no match it is left untouched, so a
                // value from an earlier call stays in place.
                this.LinkBeamRebar = new LinkBeamRebar(_wallbeam.TopSteel, _wallbeam.BottomSteel, _wallbeam.Asv);
            }
            return baseinput;
        }
    }
}
