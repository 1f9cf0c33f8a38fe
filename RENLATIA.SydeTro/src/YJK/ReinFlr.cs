/*
 * Reads floor rows (columns FLR and NAME) into ReinFlr objects and returns them sorted by ID,
 * highest first.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;

namespace RENLATIA.YJK
{
    /// <summary>
    /// 按楼层划分的梁柱配筋信息
    /// </summary>
    public class ReinFlr
    {
        public int ID { get; set; }

        public string Name { get; set; }

        public int FloorID { get; set; }
        #region public static methods

        public static List<ReinFlr> Parse(SQLiteCommand command)
        {
            // GetOrdinal needs both columns to be present in the command's result. The ordinals
            // are looked up once, before the rows are read.
            var reader = command.ExecuteReader();

            int ID_idx = reader.GetOrdinal("FLR");//楼层ID
            int Name_idx = reader.GetOrdinal("NAME");//楼层名

            var results = new List<ReinFlr>();
            while (reader.Read())
            {

                results.Add(new ReinFlr
                {
                    ID = reader.GetSafeInt32(ID_idx),
                    Name = reader.GetSafeString(Name_idx)


                });
            }
            reader.Close();
            // For example, IDs 1, 3, 2 come back as 3, 2, 1.
            return results.OrderByDescending(e => e.ID).ToList();
        }
        #endregion
    }
}
