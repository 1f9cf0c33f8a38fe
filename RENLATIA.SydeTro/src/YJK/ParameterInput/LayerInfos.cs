/*
 * Holds the summary of one layer and tower: counts of beams, columns, braces and walls as ints,
 * and a layer height and an elevation as doubles, beside the ParameterInputInfo given to the
 * constructor. LayerInfosHandle takes the input as a list of text lines with a start index and
 * returns an int.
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
    public class LayerInfos
    {
        /// <summary>
        /// Kept from the constructor argument and not exposed through any property.
        /// </summary>
        private ParameterInputInfo m_Info;
        public int LayerNum { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        //层号	 整数	int	
        public int TowerNum { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        //塔号	 整数	int	
        public int BeamCount { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        //梁数	正整数	int	1：次梁 2：壳和墙连梁 3：主梁 4：支撑 
        public int ColumnCount { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        //柱数	正整数	int	1：框架柱 2：门洞梁 3：异形柱 
        public int BraceCount { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        /// <summary>
        /// Like the counts above, these accept any int, zero and negatives included, since the
        /// setters do no checking; LayerHeght and Elevation below are the only doubles in the
        /// class.
        /// </summary>
        public int WallCount { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        /// <summary>
        /// cType16
        /// </summary>
        public double LayerHeght { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; } 
        /// <summary>
        /// cType17
        /// </summary>
        public double Elevation { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; } 
        /// <summary>
        /// Requires a ParameterInputInfo, so a LayerInfos cannot be built without one at hand.
        /// </summary>
        [DNA.Security.VMProtect.NoInlining]
        public LayerInfos(ParameterInputInfo Info)
        {
            DNA.Security.VMProtect.BeginUltra("ZaltaVo.ZaltaVo.RENLATIA_YJK_ParameterInput_LayerInfos..ctor");
            throw new ApplicationException();
            
        }
        /// <summary>
        /// Receives the whole list and the index to start from, and returns an int; the list is not
        /// sliced, so nStartPos alone places the handler in it.
        /// </summary>
        [DNA.Security.VMProtect.NoInlining]
        public int LayerInfosHandle(List<string> lines, int nStartPos)
        {
            DNA.Security.VMProtect.BeginUltra("ZaltaVo.ZaltaVo.RENLATIA_YJK_ParameterInput_LayerInfos.LayerInfosHandle");
            throw new ApplicationException();
        }
    }
}
