/*
 * Reads design settings from text parameter lines, one line for each DesignHandle call. Each call
 * takes the line at the given position, pulls the label from the SortingPara.C field and the value
 * from the SortingPara.S2 field, and stores the value in the property whose numbered label
 * matches. Depending on the property type, the value is kept as text or parsed to double or int.
 * The returned position is one past the input, so a caller loops over a block of lines by passing
 * each result back in. Values build up on the instance, and a repeated label overwrites the
 * earlier value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using RENLATIA.XcRevit;
using RENLATIA.YJK;
using RENLATIA.SydeTro;
using DNA.Security;
using PvLogiciels.dotNetProtector;
namespace RENLATIA.YJK.ParameterInput
{
    /// <summary>
    /// Holds the reinforcement and edge-member design parameters, filled one line per call by
    /// DesignHandle.
    /// </summary>
    public class DesignInfos
    {
        private ParameterInputInfo m_Info;
        /// <summary>
        /// Text settings stay null until their line is handled. A line whose value field holds no
        /// '=' stores an empty string, which keeps "line missing" distinct from "value blank".
        /// </summary>
        public string 柱配筋计算原则 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 连梁按对称配筋设计 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 考虑受压钢筋影响 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 矩形混凝土梁按T形梁配筋 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 简化方法计算柱剪跨比 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 墙柱配筋考虑端柱 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 墙柱配筋考虑翼缘墙 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 剪力墙外梁设计方式 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 验算一级抗震墙施工缝 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        /// <summary>
        /// Numeric settings start at 0 and keep it if their line never comes, so a 0 here may mean
        /// the line was missing rather than a real zero.
        /// </summary>
        public double 梁控制轴压比 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public double 梁端配筋位置 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public double 钢构件净毛面积比 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string X向侧移 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string Y向侧移 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 自动判断强弱支撑 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 框架柱的轴压比 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 轴压比限值按框架结构采用 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        /// <summary>
        /// These int settings parse with int.Parse and no format provider, so they follow the
        /// current culture, unlike the double cases, which use the invariant culture.
        /// </summary>
        public int 梁钢筋保护厚度 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public int 柱钢筋保护厚度 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 型钢混凝土构件设计依据 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }

        
        public string 剪力墙构造边缘构件的设计执行高规 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 底部加强区全部设为约束边缘构件 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 面外梁下生成暗柱边缘构件 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 约束边缘构件阴影区长度取Lc { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }

        public int 边缘构件合并距离 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }

        public int 短肢合并距离 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }

        public int 边缘构件尺寸取整模数 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 边缘构件尺寸依据 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        /// <summary>
        /// Sets nothing; every property starts at its type default.
        /// </summary>
        [DNA.Security.VMProtect.NoInlining]
        public DesignInfos()
        {
            DNA.Security.VMProtect.Begin();
            DNA.Security.VMProtect.End();
        }
        /// <summary>
        /// Keeps the given ParameterInputInfo. Properties are filled only by DesignHandle.
        /// </summary>
        [DNA.Security.VMProtect.NoInlining]
        public DesignInfos( ParameterInputInfo Info)
        {
            DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_ParameterInput_DesignInfos..ctor");
            m_Info = Info;
            DNA.Security.VMProtect.End();
        }
        /// <summary>
        /// Handles exactly lines[nStartPos]. A position past the end of the list throws
        /// ArgumentOutOfRangeException, and a line missing the SortingPara fields throws
        /// IndexOutOfRangeException.
        /// </summary>
        [DNA.Security.VMProtect.NoInlining]
        public int DesignHandle(List<string> lines, int nStartPos)
        {
            DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_ParameterInput_DesignInfos.DesignHandle");
            int nPos = nStartPos;
            string[] arr = lines[nPos].Split(',');
            var S2 = arr[(int)ParaManager.SortingPara.S2].Split('=');
            var val = string.Empty;
            if (S2.Length > 1)
            {
                // If the value field has more '=' signs, only the text between the first and
                // second is kept. For example, "k=1=2" yields "1".
                val = S2[1];
            }
            // The label is the text after the first '=' of the name field. For example,
            // "key=84.梁钢筋保护厚度" picks the 梁钢筋保护厚度 case. A name field with no '=' throws
            // IndexOutOfRangeException.
            switch (arr[(int)ParaManager.SortingPara.C].Split('=')[1])
            {
                case "67.柱配筋计算原则":
                    柱配筋计算原则 = val;
                    break;
                case "68.连梁按对称配筋设计":
                    连梁按对称配筋设计 = val;
                    break;
                case "69.考虑受压钢筋影响":
                    考虑受压钢筋影响 = val;
                    break;
                case "70.矩形混凝土梁按T形梁配筋":
                    矩形混凝土梁按T形梁配筋 = val;
                    break;
                case "71.简化方法计算柱剪跨比":
                    简化方法计算柱剪跨比 = val;
                    break;
                case "72.墙柱配筋考虑端柱":
                    墙柱配筋考虑端柱 = val;
                    break;
                case "73.墙柱配筋考虑翼缘墙":
                    墙柱配筋考虑翼缘墙 = val;
                    break;
                case "74.剪力墙外梁设计方式":
                    剪力墙外梁设计方式 = val;
                    break;
                case "75.验算一级抗震墙施工缝":
                    验算一级抗震墙施工缝 = val;
                    break;
                case "76.梁控制轴压比":
                    // A malformed or empty value throws before the assignment, leaving the
                    // property unchanged and ending the call with the exception.
                    梁控制轴压比 = double.Parse(val, CultureInfo.InvariantCulture);
                    break;

                case "77.梁端配筋位置":
                    梁端配筋位置 = double.Parse(val, CultureInfo.InvariantCulture);
                    break;
                case "78.钢构件净毛面积比":
                    钢构件净毛面积比 = double.Parse(val, CultureInfo.InvariantCulture);
                    break;
                case "79.X向侧移":
                    X向侧移 = val;
                    break;
                case "80.Y向侧移":
                    Y向侧移 = val;
                    break;
                case "81.自动判断强弱支撑":
                    自动判断强弱支撑 = val;
                    break;
                case "82.框架柱的轴压比":
                    框架柱的轴压比 = val;
                    break;
                case "83.轴压比限值按框架结构采用":
                    轴压比限值按框架结构采用 = val;
                    break;
                case "84.梁钢筋保护厚度":
                    // int.Parse rejects decimals, so a value like "25.0" throws FormatException
                    // here and in the other int cases.
                    梁钢筋保护厚度 = int.Parse(val);
                    break;
                case "85.柱钢筋保护厚度":
                    // int.Parse accepts surrounding spaces and a leading sign, so " -5 " parses to
                    // -5. A value beyond the int range throws OverflowException.
                    柱钢筋保护厚度 = int.Parse(val);
                    break;
                case "86.型钢混凝土构件设计依据":
                    型钢混凝土构件设计依据 = val;
                    break;
                case "87.剪力墙构造边缘构件的设计执行高规":
                    剪力墙构造边缘构件的设计执行高规 = val;
                    break;
                case "88.底部加强区全部设为约束边缘构件":
                    底部加强区全部设为约束边缘构件 = val;
                    break;
                case "89.面外梁下生成暗柱边缘构件":
                    面外梁下生成暗柱边缘构件 = val;
                    break;
                case "90.约束边缘构件阴影区长度取Lc":
                    约束边缘构件阴影区长度取Lc = val;
                    break;
                // Labels run from 67 to 94 with none missing, so every numbered design line in
                // that range has a case. Any other label falls to default.
                case "91.边缘构件合并距离":
                    边缘构件合并距离 = int.Parse(val);
                    break;
                case "92.短肢合并距离":
                    短肢合并距离 = int.Parse(val);
                    break;
                case "93.边缘构件尺寸取整模数":
                    边缘构件尺寸取整模数 = int.Parse(val);
                    break;
                case "94.边缘构件尺寸依据":
                    边缘构件尺寸依据 = val;
                    break;
                // Unknown labels are skipped without error, and the position still advances by
                // one.
                default:
                    break;
            }
            DNA.Security.VMProtect.End();
            // Every call that returns moves on by exactly one line, so N lines need N calls.
            return nPos + 1;
        }
    }
}
