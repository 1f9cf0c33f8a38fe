/*
 * Holds the properties of one layer and tower: a layer property as text, a constraint flag stored
 * as an int and a bottom-strengthening flag stored as a bool, next to the ParameterInputInfo given
 * to the constructor. LayerPropertyHandle takes a list of text lines with a start index and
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
    public class LayerPropertys
    {
        /// <summary>
        /// Private reference to the ParameterInputInfo; no property exposes it.
        /// </summary>
        private ParameterInputInfo m_Info;
        /// <summary>
        /// LayerNum and TowerNum are unchecked ints. ConstraintSign is an int too, so values other
        /// than the 1 and 0 noted beside it are stored without complaint, while
        /// BottomStrengtheningSign, as a bool, can only be true or false.
        /// </summary>
        public int LayerNum { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        //cLayerNumber层号
        public int TowerNum { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        //cTowerNumber塔号
        public string Property { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; } 
        //cLayerProperty层性质
        public int ConstraintSign { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; } 
        //cConstraint约束边缘构件约束边缘构件索，1为考虑约束边缘构件，0非考虑约束
        public bool BottomStrengtheningSign { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; } //cUnderground不考虑为非加强层
        /// <summary>
        /// Requires the ParameterInputInfo that the instance keeps in m_Info.
        /// </summary>
        [DNA.Security.VMProtect.NoInlining]
        public LayerPropertys(ParameterInputInfo Info)
        {
            DNA.Security.VMProtect.BeginUltra("ZaltaVo.ZaltaVo.RENLATIA_YJK_ParameterInput_LayerPropertys..ctor");
            throw new ApplicationException();
        }
        /// <summary>
        /// Takes the whole list of lines plus the index to begin at, and returns an int to the
        /// caller.
        /// </summary>
        [DNA.Security.VMProtect.NoInlining]
        public int LayerPropertyHandle(List<string> lines, int nStartPos)
        {
            DNA.Security.VMProtect.BeginUltra("ZaltaVo.ZaltaVo.RENLATIA_YJK_ParameterInput_LayerPropertys.LayerPropertyHandle");
            throw new ApplicationException();
        }
    }
}
