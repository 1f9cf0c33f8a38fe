/*
 * Holds the SATWE general parameters from an OUT file: structure system, material, location,
 * storey counts and indices, load calculation switches and related options. StructTotalHandle
 * parses them from a list of lines starting at nStartPos and returns an int. ModleTypeChange maps
 * a structure-system string from the file to the StructureType enum brought in by the static
 * import of ProjectConfig. An instance can be made on its own or tied to a ParameterInputInfo,
 * whose m_StructTotalInfos field holds one.
 */
using System.Collections.Generic;
using static RENLATIA.SydeTro.Framework.ProjectConfig;

namespace RENLATIA.YJK.ParameterInput
{
    /// <summary>
    /// SATWE 总参数
    /// </summary>
    public class StructTotalInfos
    {
        private ParameterInputInfo m_Info;

        #region STATWE总参数属性
        /// <summary>
        /// Unlike the text options below it, this is the StructureType enum, which is also the
        /// result type of ModleTypeChange.
        /// </summary>
        public StructureType 结构体系 { get; set; }
        public string 结构材料 { get; set; }
        public string 结构所在地 { get; set; }
        public int 地下层数 { get; set; }
        public int 嵌固端所在层号 { get; set; }
        public double 最大底标高 { get; set; }
        public int 裙房层数 { get; set; }
        public int 转换层号 { get; set; }
        public int 加强层号 { get; set; }
        public int 底框层数 { get; set; }
        public string 竖向荷载计算信息 { get; set; }
        public string 风荷载计算信息 { get; set; }
        public string 地震力计算信息 { get; set; }
        public string 计算吊车荷载 { get; set; }
        public string 计算人防荷载 { get; set; }
        public string 预应力等效荷载工况 { get; set; }
        public string 生成绘等值线 { get; set; }
        public string 计算温度荷载 { get; set; }
        public string 竖向荷载砼墙轴向刚度考虑徐变收缩影响 { get; set; }
        public string 是否生成传给基础的刚度 { get; set; }
        public int 凝聚局部楼层刚度时考虑的底部层数 { get; set; }
        public int 加载层步长 { get; set; }
        #endregion
        public StructTotalInfos()
        {
            throw new System.ApplicationException();
        }
        public StructTotalInfos(ParameterInputInfo Info)
        {
            throw new System.ApplicationException();
        }

        /// <summary>
        /// 整体输入参数 SATWE总参数
        /// </summary>
        public int StructTotalHandle(List<string> lines, int nStartPos)
        {
            throw new System.ApplicationException();
        }

        /// <summary>
        /// 结构体系类型(输出类型转换 YJK->XC_CONFIG)
        /// </summary>
        /// <param name="type">从.OUT文件中读取的几个类型 全部类型详见扩展方法.cs类</param>
        public StructureType ModleTypeChange(string type)
        {
            throw new System.ApplicationException();
        }

    }
}
