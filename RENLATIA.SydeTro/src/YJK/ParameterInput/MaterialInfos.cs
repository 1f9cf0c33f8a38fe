/*
 * Holds material and reinforcement settings: four unit weights as doubles, a lightweight-aggregate
 * concrete density grade as an int, beam and column stirrup spacings and wall horizontal bar
 * spacing as ints, and a wall vertical reinforcement ratio as a double. A string of layer numbers
 * is paired with a second ratio for those layers. An instance can be built with or without a
 * ParameterInputInfo, and MaterialHandle takes a list of text lines with a start index and returns
 * an int.
 */
using System;
using System.Collections.Generic;
using RENLATIA.XcRevit;
using RENLATIA.YJK;
using RENLATIA.SydeTro;
using DNA.Security;
using PvLogiciels.dotNetProtector;
namespace RENLATIA.YJK.ParameterInput
{
    public class MaterialInfos
    {
        /// <summary>
        /// Private ParameterInputInfo reference with no public accessor.
        /// </summary>
        private ParameterInputInfo m_Info;
        /// <summary>
        /// The unit weights are doubles, so fractional values are kept; the density grade after
        /// them is an int.
        /// </summary>
        public double 混凝土容重 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public double 砌体容重 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }

        public double 钢材容重 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public double 轻骨料混凝土容重 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public int 轻骨料混凝土密度等级 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }

        /// <summary>
        /// Spacings are whole numbers as ints; the wall vertical ratio that follows is a double.
        /// </summary>
        public int 梁箍筋间距 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public int 柱箍筋间距 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public int 墙水平分布筋间距 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public double 墙竖向分布筋配筋率 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        /// <summary>
        /// The layer numbers are held as one string, not parsed into ints, and share the single
        /// double ratio declared after them.
        /// </summary>
        public string 指定墙竖向分布筋配筋率的层号 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public double 指定墙竖向分布筋配筋率 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }

        /// <summary>
        /// Parameterless overload, for building an instance when no ParameterInputInfo is at hand.
        /// </summary>
        [DNA.Security.VMProtect.NoInlining]
        public MaterialInfos()
        {
            DNA.Security.VMProtect.BeginUltra("ZaltaVo.ZaltaVo.RENLATIA_YJK_ParameterInput_MaterialInfos..ctor");
            throw new ApplicationException();
        }
        /// <summary>
        /// Overload that receives the ParameterInputInfo the instance keeps in m_Info.
        /// </summary>
        [DNA.Security.VMProtect.NoInlining]
        public MaterialInfos( ParameterInputInfo Info)
        {
            DNA.Security.VMProtect.BeginUltra("ZaltaVo.ZaltaVo.RENLATIA_YJK_ParameterInput_MaterialInfos..ctor");
            throw new ApplicationException();
        }
        /// <summary>
        /// Takes the whole list of lines and the index to begin at, and returns an int to the
        /// caller.
        /// </summary>
        [DNA.Security.VMProtect.NoInlining]
        public int MaterialHandle(List<string> lines, int nStartPos)
        {
            DNA.Security.VMProtect.BeginUltra("ZaltaVo.ZaltaVo.RENLATIA_YJK_ParameterInput_MaterialInfos.MaterialHandle");
            throw new ApplicationException();
        }
    }
}
