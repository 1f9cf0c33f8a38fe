/*
 * Holds integer values for one layer and tower: for beams, columns, braces and walls in turn, a
 * count, a concrete strength value and a main level, next to the ParameterInputInfo given to the
 * constructor. ConcreteHandle takes the input as a list of text lines with a start index and
 * returns an int to its caller.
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
    public class ConcreteInfos
    {
        /// <summary>
        /// The ParameterInputInfo handed to the constructor; the class keeps it private and exposes
        /// no property for it.
        /// </summary>
        private ParameterInputInfo m_Info;
        /// <summary>
        /// Every property in this class is a plain auto-property with no checks, so zero, negative
        /// or out-of-range values are stored exactly as assigned, whatever range the notes beside
        /// them give.
        /// </summary>
        public int LayerNum { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        //层号	 整数	int	
        public int TowerNum { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        //塔号	 整数	int	
        public int BeamCount { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        //梁数	正整数	int	1：次梁 2：壳和墙连梁 3：主梁 4：支撑
        public int BeamConcreteLevel { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        //砼强度指标	 正整数	int	枚举型
        public int MainBeamLevel { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        /// <summary>
        /// The column, brace and wall groups follow the beam group's pattern of count, concrete
        /// strength value and main level, each held as a separate int.
        /// </summary>
        public int ColumnCount { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public int ColumnConcreteLevel { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public int MainColumnLevel { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public int BraceCount { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public int BraceConcreteLevel { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public int MainBraceLevel { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public int WallCount { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public int WallConcreteLevel { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public int MainWallLevel { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        [DNA.Security.VMProtect.NoInlining]
        public ConcreteInfos(ParameterInputInfo Info)
        {
            DNA.Security.VMProtect.BeginUltra("ZaltaVo.ZaltaVo.RENLATIA_YJK_ParameterInput_ConcreteInfos..ctor");
            throw new ApplicationException();
        }
        /// <summary>
        /// Takes the whole list of text lines rather than a slice, plus the index to begin at, and
        /// returns an int; because the list is passed whole, nStartPos alone positions the handler
        /// within it.
        /// </summary>
        [DNA.Security.VMProtect.NoInlining]
        public int ConcreteHandle(List<string> lines, int nStartPos)
        {
            DNA.Security.VMProtect.BeginUltra("ZaltaVo.ZaltaVo.RENLATIA_YJK_ParameterInput_ConcreteInfos.ConcreteHandle");
            throw new ApplicationException();
        }
    }
}
