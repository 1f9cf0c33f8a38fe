using System.Collections.Generic;

namespace RENLATIA.YJK.ParameterInput
{
    
    /// <summary>
    /// 钢构件材料信息
    /// </summary>
    public class SteelInfos
    {
        /// <summary>
        /// Owning parameter set, passed in so grade strings can go through its SteelChange
        /// conversion.
        /// </summary>
        private ParameterInputInfo m_Info;
        #region 属性
        /// <summary>
        /// 任意楼层划分信息输入
        /// </summary>
        public int LayerNum { get; set; }
        /// <summary>
        /// 通用砼塔楼结构
        /// </summary>
        public int TowerNum { get; set; }
        /// <summary>
        /// 梁截面选择表号
        /// </summary>
        public int BeamCount { get; set; }
        /// <summary>
        /// 梁钢号级别
        /// </summary>
        public int BeamSteelLevel { get; set; }
        /// <summary>
        /// 柱截面选择表号
        /// </summary>
        public int ColumnCount { get; set; }
        /// <summary>
        /// 柱钢号级别
        /// </summary>
        public int ColumnSteelLevel { get; set; }
        /// <summary>
        /// 支撑截面选择表号
        /// </summary>
        public int BraceCount { get; set; }
        /// <summary>
        /// 支撑钢号级别
        /// </summary>
        public int BraceSteelLevel { get; set; }
        #endregion
        /// <summary>
        /// Info is kept as the owner whose SteelChange converts grade text to codes.
        /// </summary>
        public SteelInfos(ParameterInputInfo Info)
        {
            throw new System.ApplicationException();
        }

        /// <summary>
        /// 钢构件截面数据
        /// </summary>
        public int SteelHandle(List<string> lines, int nStartPos)
        {
            // Parses the steel section block starting at nStartPos in lines and returns an int
            // position for the caller to continue reading from.
            throw new System.ApplicationException();
        }
    }
}
