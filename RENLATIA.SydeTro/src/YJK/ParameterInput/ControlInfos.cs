/*
 * Collects general analysis-control settings from text parameter lines, one line for each
 * ControlHandle call. The caller passes the whole line list and a position. The method reads only
 * that line and splits it into comma-separated fields. It takes the setting label from the field
 * at SortingPara.C and the value from the field at SortingPara.S2, then stores the value in the
 * property whose numbered label matches. It returns the next position, so a caller walks a block
 * of lines by feeding each result back in. Properties keep their values across calls, and a later
 * line with the same label overwrites an earlier one.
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
    /// Holds the general control parameters. Each one is filled from a single parameter line
    /// matched by its numbered name.
    /// </summary>
    public class ControlInfos
    {
        
        private ParameterInputInfo m_Info;
        /// <summary>
        /// 梁柱支墙等单元的锁定参数
        /// </summary>
        public double 坐标夹角 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        /// <summary>
        /// Text settings like this one stay null until their line is handled. A handled line whose
        /// value field has no '=' stores an empty string instead, so null means the line never came
        /// and empty means it came blank.
        /// </summary>
        public string 梁刚度规范 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        /// <summary>
        /// Numeric settings start at 0 and keep that value when their line never appears, so
        /// afterwards a 0 cannot be told apart from an explicit zero.
        /// </summary>
        public double 中梁刚度放大系数 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public double 梁刚度放大系数上限 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public double 连梁刚度折减系数_地震 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public double 连梁刚度折减系数_风 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public double 连梁跨高比 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        
        public string 连梁材料默认同墙 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public double 墙元最大控制长 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public double 板元最大控制长 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 短墙肢自动加密 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 弹性板荷载计算方式 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 膜单元类型 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        /// <summary>
        /// 整体指标的计算参数
        /// </summary>
        public string P_Delt效应 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        /// <summary>
        /// 壳元控制参数
        /// </summary>
        public string 梁端刚域 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 柱端刚域 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 输出节点位移 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 墙梁跨中节点作为刚性楼板从节点 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 考虑楼梯刚度 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 梁与弹性板变形协调 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 考虑梁向下相对偏移 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 梁墙自重扣除与柱重叠部分 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 楼板自重扣除与梁墙重叠部分 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 刚性楼板假定 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 地下室楼板强制采用刚性楼板假定 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 自动划分多塔 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }

        public string 计算现浇空心板 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 增加计算连梁刚度不折减模型下的地震位移 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 地震内力按全楼弹性板6计算 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }

        /// <summary>
        /// Sets nothing, so every property starts at its type default.
        /// </summary>
        [DNA.Security.VMProtect.NoInlining]
        public ControlInfos()
        {
            DNA.Security.VMProtect.Begin();
            DNA.Security.VMProtect.End();
        }
        /// <summary>
        /// Keeps the given ParameterInputInfo in m_Info. No property is filled here; that happens
        /// only through ControlHandle.
        /// </summary>
        [DNA.Security.VMProtect.NoInlining]
        public ControlInfos( ParameterInputInfo Info)
        {
            DNA.Security.VMProtect.Begin();
            m_Info = Info;
            DNA.Security.VMProtect.End();
        }
        /// <summary>
        /// Consumes exactly one line. lines[nStartPos] must exist or the list indexer throws
        /// ArgumentOutOfRangeException, and every call that returns gives nStartPos + 1, whether or
        /// not the label was recognized.
        /// </summary>
        [DNA.Security.VMProtect.NoInlining]
        public int ControlHandle(List<string> lines, int nStartPos)
        {
            DNA.Security.VMProtect.Begin();
            int nPos = nStartPos;
            // Fields are split on every comma and are not trimmed. A line with fewer fields than
            // the SortingPara indexes need throws IndexOutOfRangeException on the array reads
            // below.
            string[] arr = lines[nPos].Split(',');
            // A setting field with no '=' gives an empty value. double.Parse throws on that for
            // the numeric cases, while string properties just get the empty text.
            var S2=  arr[(int)ParaManager.SortingPara.S2].Split('=');
            var val = string.Empty;
            if(S2.Length>1)
            {
                // Only the piece between the first and second '=' is kept. A field "k=a=b" splits
                // into ["k","a","b"], so val becomes "a".
                val = S2[1];
            }
            // The name field must contain '=', otherwise indexing [1] throws. The text after '='
            // must match a case label exactly, including its number prefix.
            var strName = arr[(int)ParaManager.SortingPara.C].Split('=')[1];
            // The same '=' rule applies to the label. A field "key=27.中梁刚度放大系数" gives
            // "27.中梁刚度放大系数", which selects the 中梁刚度放大系数 case.
            switch (strName)
            {
                case "25.坐标夹角":
                    // Values are parsed with the invariant culture, so a value like "0.5" reads
                    // the same under any regional setting.
                    坐标夹角 = double.Parse(val, CultureInfo.InvariantCulture);
                    break;
                case "26.梁刚度规范":
                    梁刚度规范 = val;
                    break;
                case "27.中梁刚度放大系数":
                    // A malformed or empty value throws FormatException before the assignment. The
                    // property keeps its earlier value and the exception leaves the method.
                    中梁刚度放大系数 = double.Parse(val, CultureInfo.InvariantCulture);
                    break;
                case "28.梁刚度放大系数上限":
                    梁刚度放大系数上限 = double.Parse(val, CultureInfo.InvariantCulture);
                    break;
                // Label numbers are not contiguous: 29 to 31, 35, 38, 40, 42, 44 to 46 and 51 have
                // no case. A line carrying one of those numbers reaches default and is skipped.
                case "32.连梁刚度折减系数_地震":
                    连梁刚度折减系数_地震 = double.Parse(val, CultureInfo.InvariantCulture);
                    break;
                case "33.连梁刚度折减系数_风":
                    连梁刚度折减系数_风 = double.Parse(val, CultureInfo.InvariantCulture);
                    break;
                case "34.连梁跨高比":
                    连梁跨高比 = double.Parse(val, CultureInfo.InvariantCulture);
                    break;
                case "36.连梁材料默认同墙":
                    连梁材料默认同墙 = val;
                    break;
                case "37.墙元最大控制长":
                    墙元最大控制长 = double.Parse(val, CultureInfo.InvariantCulture);
                    break;
                case "39.板元最大控制长":
                    板元最大控制长 = double.Parse(val, CultureInfo.InvariantCulture);
                    break;
                case "41.短墙肢自动加密":
                    短墙肢自动加密 = val;
                    break;
                case "43.弹性板荷载计算方式":
                    弹性板荷载计算方式 = val;
                    break;
                case "47.膜单元类型":
                    膜单元类型 = val;
                    break;
                // The file text uses '-' where the property name uses '_'.
                case "48.P-Delt效应":
                    P_Delt效应 = val;
                    break;
                case "49.梁端刚域":
                    梁端刚域 = val;
                    break;
                case "50.柱端刚域":
                    柱端刚域 = val;
                    break;
                case "52.输出节点位移":
                    输出节点位移 = val;
                    break;
                case "53.墙梁跨中节点作为刚性楼板从节点":
                    墙梁跨中节点作为刚性楼板从节点 = val;
                    break;
                case "54.考虑楼梯刚度":
                    考虑楼梯刚度 = val;
                    break;
                case "55.梁与弹性板变形协调":
                    梁与弹性板变形协调 = val;
                    break;
                case "56.考虑梁向下相对偏移":
                    考虑梁向下相对偏移 = val;
                    break;
                case "57.梁墙自重扣除与柱重叠部分":
                    梁墙自重扣除与柱重叠部分 = val;
                    break;
                case "58.楼板自重扣除与梁墙重叠部分":
                    楼板自重扣除与梁墙重叠部分 = val;
                    break;
                case "59.刚性楼板假定":
                    刚性楼板假定 = val;
                    break;
                case "60.地下室楼板强制采用刚性楼板假定":
                    地下室楼板强制采用刚性楼板假定 = val;
                    break;
                case "61.自动划分多塔":
                    自动划分多塔 = val;
                    break;
                case "62.计算现浇空心板":
                    计算现浇空心板 = val;
                    break;
                case "63.增加计算连梁刚度不折减模型下的地震位移":
                    增加计算连梁刚度不折减模型下的地震位移 = val;
                    break;
                case "64.地震内力按全楼弹性板6计算":
                    地震内力按全楼弹性板6计算 = val;
                    break;
                // Unrecognized labels are ignored without error, and the position still advances.
                default:
                    break;
            }
            DNA.Security.VMProtect.End();
            // The caller relies on this to step to the next line. The method never reads ahead of
            // or behind the given position.
            return nPos + 1;
            
        }
    }
}
