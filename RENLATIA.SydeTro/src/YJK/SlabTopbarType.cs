/*
 * Runs a SQLite command and turns each row into an object holding the nullable irmID and FlrNo
 * columns. The command's result must contain both column names.
 */
using System.Collections.Generic;
using System.Data.SQLite;

namespace RENLATIA.YJK
{
    /// <summary>
    /// 顶部筋指定
    /// </summary>
    public class SlabTopbarType
    {

        public int? irmID { get; set; }
        public int? FlrNo { get; set; }

        public static List<SlabTopbarType> Parse(SQLiteCommand command)
        {
            List<SlabTopbarType> list = new List<SlabTopbarType>();
            using (SQLiteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // The "as int?" cast gives null instead of throwing when a column holds DBNull
                    // or any value other than a boxed Int32.
                    list.Add(new SlabTopbarType()
                    {
                        irmID = reader["irmID"] as int?,
                        FlrNo = reader["FlrNo"] as int?
                    });
                }
            }
            return list;
        }
    }
}
