/*
 * Turns the lines of an overall input parameter OUT file into a ParameterInputInfo. The
 * constructor takes the lines as a list, and Read builds the result from them.
 */
using System.Collections.Generic;

namespace RENLATIA.YJK.ParameterInput
{
    /// <summary>
    /// 读取整体输入参数OUT文件
    /// </summary>
    class ParameterOutFileReader
    {
        private List<string> _mLines;
        public ParameterOutFileReader(List<string> lines)
        {
            throw new System.ApplicationException();
        }

        /// <summary>
        /// 读取整体输入参数信息
        /// </summary>
        public ParameterInputInfo Read()
        {
            throw new System.ApplicationException();
        }
    }
}
