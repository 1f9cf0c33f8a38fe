/*
 * Reads seismic settings from text parameter lines, one line for each EarthquakeHandle call. The
 * handler takes the line at the given position and reads the label from the SortingPara.C field
 * and the value from the SortingPara.S2 field. It assigns the matching property as text, as a
 * double parsed with the invariant culture, or as an int; for the three FpyAp-typed grades it
 * hands the value to TofFpyAp. It returns the following position, so the caller can feed it back
 * to walk the block. State builds up across calls on one instance, and a repeated label overwrites
 * the earlier value.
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
    /// Holds the seismic parameters. The three seismic-grade values are converted to FpyAp through
    /// TofFpyAp, and the other values are kept as text or parsed numbers.
    /// </summary>
    public class EarthquakeInfos
    {
        private ParameterInputInfo m_Info;
        /// <summary>
        /// Text settings stay null until their line arrives. An empty string means the line came
        /// with no '=' in its value field.
        /// </summary>
        public string 地震分组 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 地震烈度 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 场地类别 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        /// <summary>
        /// Numeric settings default to 0, so afterwards a missing line and an explicit zero look
        /// the same.
        /// </summary>
        public double 特征周期 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 阻尼比确定方法 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public double 结构的阻尼比 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public double 周期折减系数 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 特征值分析类型 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 振型数确定方式 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public int 用户定义振型数 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 按主振型确定地震内力符号 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        /// <summary>
        /// These three FpyAp settings are assigned only from the result of TofFpyAp, on the lines
        /// labelled 106 to 108.
        /// </summary>
        public FpyAp 框架抗震等级 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; } 
        public FpyAp 钢框架抗震等级 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public FpyAp 剪力墙抗震等级 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 抗震构造措施的抗震等级 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 剪力墙抗震等级自动提高 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 地下一层以下抗震 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 是否考虑偶然偏心 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public double X偏心 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public double Y偏心 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 偶然偏心计算方法 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 考虑双向地震 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 自动计算最不利震向的地震 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        /// <summary>
        /// Besides 用户定义振型数, this is the only int setting. Both use int.Parse with the current
        /// culture, so a decimal text such as "2.0" throws FormatException.
        /// </summary>
        public int 斜交抗侧力构件方向的附加地震数 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public double 活荷载重力荷载组合系数 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 使用自定义地震影响系数曲线 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public double 地震影响系数最大值 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public double 罕遇地震影响系数最大值 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public string 地震作用放大方法 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public double 全楼地震力放大系数 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }

        /// <summary>
        /// 新增属性
        /// </summary>
        public string 减震隔震附加阻尼比算法 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; } 
        /// <summary>
        /// This setting and the two beside it are filled by the lines labelled 129, 130 and 132.
        /// </summary>
        public double 最大附加阻尼比 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; } 
        public string 忽略地下室的结构质量 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; } 

        [DNA.Security.VMProtect.NoInlining]
        public EarthquakeInfos()
        {
            DNA.Security.VMProtect.BeginUltra("ZaltaVo.ZaltaVo.RENLATIA_YJK_ParameterInput_EarthquakeInfos..ctor");
            throw new ApplicationException();
        }
        [DNA.Security.VMProtect.NoInlining]
        public EarthquakeInfos( ParameterInputInfo Info)
        {
            DNA.Security.VMProtect.BeginUltra("ZaltaVo.ZaltaVo.RENLATIA_YJK_ParameterInput_EarthquakeInfos..ctor");
            throw new ApplicationException();
        }
        /// <summary>
        /// Reads only lines[nStartPos]. An index past the list throws ArgumentOutOfRangeException,
        /// and a line lacking the SortingPara fields throws IndexOutOfRangeException, so the caller
        /// must stop at the last line of the block.
        /// </summary>
        [DNA.Security.VMProtect.NoInlining]
        public int EarthquakeHandle(List<string> lines, int nStartPos)
        {
            DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_ParameterInput_EarthquakeInfos.EarthquakeHandle");
            int nPos = nStartPos;
            string[] arr = lines[nPos].Split(',');
            var S2 = arr[(int)ParaManager.SortingPara.S2].Split('=');
            var val = string.Empty;
            if (S2.Length > 1)
            {
                // Only the text between the first and second '=' is kept, so a value field
                // "k=0.35=x" gives "0.35".
                val = S2[1];
            }
            // The label is the text after the first '=' in the name field. "key=98.特征周期" selects
            // the 特征周期 case, and a field with no '=' throws IndexOutOfRangeException.
            switch (arr[(int)ParaManager.SortingPara.C].Split('=')[1])
            {
                case "95.地震分组":
                    地震分组 = val;
                    break;
                case "96.地震烈度":
                    地震烈度 = val;
                    break;
                case "97.场地类别":
                    场地类别 = val;
                    break;
                case "98.特征周期":
                    // "0.35" reads as 0.35 whatever the machine's decimal separator. An empty val
                    // throws FormatException, and the previous value stays.
                    特征周期 = double.Parse(val, CultureInfo.InvariantCulture);
                    break;
                case "99.阻尼比确定方法":
                    阻尼比确定方法 = val;
                    break;
                case "100.结构的阻尼比":
                    结构的阻尼比 = double.Parse(val, CultureInfo.InvariantCulture);
                    break;
                case "101.周期折减系数":
                    周期折减系数 = double.Parse(val, CultureInfo.InvariantCulture);
                    break;
                case "102.特征值分析类型":
                    特征值分析类型 = val;
                    break;
                case "103.振型数确定方式":
                    振型数确定方式 = val;
                    break;
                case "104.用户定义振型数":
                    // No format provider is given, so the current culture applies. Surrounding
                    // spaces and a leading sign are accepted, and anything else throws.
                    用户定义振型数 = int.Parse(val);
                    break;
                case "105.按主振型确定地震内力符号":
                    按主振型确定地震内力符号 = val;
                    break;
                case "106.框架抗震等级":
                    // The three seismic-grade settings go through TofFpyAp instead of being stored
                    // as raw text.
                    框架抗震等级 = TofFpyAp(val);
                    break;
                case "107.钢框架抗震等级":
                    钢框架抗震等级 = TofFpyAp(val);
                    break;
                case "108.剪力墙抗震等级":
                    剪力墙抗震等级 = TofFpyAp(val);
                    break;
                case "109.抗震构造措施的抗震等级":
                    抗震构造措施的抗震等级 = val;
                    break;
                case "110.剪力墙抗震等级自动提高":
                    剪力墙抗震等级自动提高 = val;
                    break;
                case "111.地下一层以下抗震":
                    地下一层以下抗震 = val;
                    break;
                case "112.是否考虑偶然偏心":
                    是否考虑偶然偏心 = val;
                    break;
                // The file labels here, "X偶然偏心" and "Y偶然偏心", differ from the property names, so
                // renaming either side breaks the match.
                case "113.X偶然偏心":
                    X偏心 = double.Parse(val, CultureInfo.InvariantCulture);
                    break;
                case "114.Y偶然偏心":
                    Y偏心 = double.Parse(val, CultureInfo.InvariantCulture);
                    break;
                case "115.偶然偏心计算方法":
                    偶然偏心计算方法 = val;
                    break;
                // Label numbers skip 116, 118, 122, 128 and 131. Lines with those labels reach
                // default and are ignored.
                case "117.考虑双向地震":
                    考虑双向地震 = val;
                    break;
                case "119.自动计算最不利震向的地震":
                    自动计算最不利震向的地震 = val;
                    break;
                // The label has "作用" in it, which the property name leaves out. The case text has
                // to stay as it appears in the file.
                case "120.斜交抗侧力构件方向的附加地震作用数":
                    斜交抗侧力构件方向的附加地震数 = int.Parse(val);
                    
                    break;
                // The file label contains "代表值", which the property name leaves out.
                case "121.活荷载重力荷载代表值组合系数":
                    活荷载重力荷载组合系数 = double.Parse(val, CultureInfo.InvariantCulture);
                    break;
                case "123.使用自定义地震影响系数曲线":
                    使用自定义地震影响系数曲线 = val;
                    break;
                case "124.地震影响系数最大值":
                    地震影响系数最大值 = double.Parse(val, CultureInfo.InvariantCulture);
                    break;
                case "125.罕遇地震影响系数最大值":
                    罕遇地震影响系数最大值 = double.Parse(val, CultureInfo.InvariantCulture);
                    break;
                case "126.地震作用放大方法":
                    地震作用放大方法 = val;
                    break;
                case "127.全楼地震力放大系数":
                    全楼地震力放大系数 = double.Parse(val, CultureInfo.InvariantCulture);
                    break;
                case "129.减震隔震附加阻尼比算法":
                    减震隔震附加阻尼比算法 = val;
                    break;
                case "130.最大附加阻尼比":
                    最大附加阻尼比 = double.Parse(val, CultureInfo.InvariantCulture);
                    break;
                case "132.忽略地下室的结构质量":
                    忽略地下室的结构质量 = val;
                    break;
                // Unmatched labels are skipped without error, and the position still moves on.
                default:
                    break;
            }
            DNA.Security.VMProtect.End();
            // Each call that returns advances by one, so a block of N lines needs N calls.
            return nPos + 1;
        }

        [DNA.Security.VMProtect.NoInlining]
        public FpyAp TofFpyAp(string yjkFpy)
        {
            DNA.Security.VMProtect.BeginUltra("ZaltaVo.ZaltaVo.RENLATIA_YJK_ParameterInput_EarthquakeInfos.TofFpyAp");
            throw new ApplicationException();
        }
    }
}
