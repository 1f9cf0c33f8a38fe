/*
 * Loads an overall input parameter OUT file from a path and returns the parsed ParameterInputInfo.
 */
namespace RENLATIA.YJK.ParameterInput
{
    public class ParameterMatch
    {
        /// <summary>
        /// 加载读取整体输入参数OUT文件
        /// </summary>
        public ParameterInputInfo ReadRebars(string path)
        {
            throw new System.ApplicationException();
        }
    }
}
