using System.Data;
using System.Data.SQLite;

namespace RENLATIA.DBHelper
{
    /// <summary>
    /// 参数构造
    /// </summary>
    public static class DBHelper
    {
        /// <summary>
        /// 由“名称, 值, 名称, 值 ...”构造输入参数
        /// </summary>
        public static IDataParameter[] MakeInParam(params object[] nameAndValues)
        {
            return MakeParam(nameAndValues);
        }

        /// <summary>
        /// 由“名称, 值, 名称, 值 ...”构造参数，null 值写为 DBNull
        /// </summary>
        public static IDataParameter[] MakeParam(params object[] nameAndValues)
        {
            IDataParameter[] parameters = new IDataParameter[nameAndValues.Length / 2];
            for (int i = 0; i < parameters.Length; i++)
            {
                parameters[i] = new SQLiteParameter(nameAndValues[2 * i] + "", nameAndValues[2 * i + 1] ?? System.DBNull.Value)
                {
                    Direction = ParameterDirection.Input
                };
            }
            return parameters;
        }
    }
}
