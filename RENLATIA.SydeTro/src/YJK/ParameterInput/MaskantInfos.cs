/*
 * Holds, for one layer and tower, three non-negative widths as ints, one each for beams, columns
 * and walls, alongside the ParameterInputInfo given to the constructor. MaskantHandle takes a list
 * of text lines with a start index and returns an int.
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
    public class MaskantInfos
    {
        /// <summary>
        /// Private reference to the ParameterInputInfo; no accessor is offered.
        /// </summary>
        private ParameterInputInfo m_Info;
        /// <summary>
        /// The setters do not enforce the 1~32767 and non-negative ranges noted beside these
        /// values; anything an int can hold is stored as given.
        /// </summary>
        public int LayerNum { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        //层号	 整数	int	1~32767 
        public int TowerNum { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        //塔号	 整数	int	1~32767 
        public int BeamMaskant { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        //宽度	 非负整数	Int	
        public int ColumnMaskant { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; } 
        //宽度	 非负整数	Int	
        public int WallMaskant { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; } 
        //宽度	 非负整数	Int	
        [DNA.Security.VMProtect.NoInlining]
        public MaskantInfos(ParameterInputInfo Info)
        {
            DNA.Security.VMProtect.BeginUltra("ZaltaVo.ZaltaVo.RENLATIA_YJK_ParameterInput_MaskantInfos..ctor");
            throw new ApplicationException();
        }
        /// <summary>
        /// Receives the full list of lines and the index to begin at, and returns an int.
        /// </summary>
        [DNA.Security.VMProtect.NoInlining]
        public int MaskantHandle(List<string> lines, int nStartPos)
        {
            DNA.Security.VMProtect.BeginUltra("ZaltaVo.ZaltaVo.RENLATIA_YJK_ParameterInput_MaskantInfos.MaskantHandle");
            throw new ApplicationException();
        }
    }
}
