using System.Collections.Generic;

namespace RENLATIA.YJK.ParameterInput
{
    /// <summary>
    /// 箍筋数据信息
    /// </summary>
    public class StirrupInfos
    {
        /// <summary>
        /// Owning parameter set this stirrup record belongs to.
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
        /// 梁箍筋截面表
        /// </summary>
        public int BeamCount { get; set; }
        /// <summary>
        /// 梁箍筋级别表
        /// </summary>
        public int HoopBeamLevel { get; set; }
        /// <summary>
        /// 柱箍筋截面表
        /// </summary>
        public int ColumnCount { get; set; }
        /// <summary>
        /// 柱箍筋级别表
        /// </summary>
        public int HoopColumnLevel { get; set; }
        /// <summary>
        /// 支撑箍筋截面表
        /// </summary>
        public int BraceCount { get; set; }
        /// <summary>
        /// 支撑箍筋级别表
        /// </summary>
        public int HoopBraceLevel { get; set; }
        /// <summary>
        /// 墙截面表
        /// </summary>
        public int WallCount { get; set; }
        /// <summary>
        /// X墙级别表
        /// </summary>
        public int WallLevel_X { get; set; }
        /// <summary>
        /// Y墙级别表
        /// </summary>
        public int WallLevel_Y { get; set; }
        /// <summary>
        /// 约束边缘构件
        /// </summary>
        public int HoopEdgeMember { get; set; }

        #endregion
        /// <summary>
        /// Info is kept as the owner of this record.
        /// </summary>
        public StirrupInfos(ParameterInputInfo Info)
        {
            throw new System.ApplicationException();
        }

        /// <summary>
        /// 箍筋数据
        /// </summary>
        public int StirrupHandle(List<string> lines, int nStartPos)
        {
            // Parses the stirrup block starting at nStartPos in lines and returns an int position
            // for the caller to continue reading from.
            throw new System.ApplicationException();
        }
    }
}
