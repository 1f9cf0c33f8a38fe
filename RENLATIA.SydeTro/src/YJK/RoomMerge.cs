/*
 * Reads room rows into RoomMerge objects, with RBID stored as ID and YBJID as YbjNum. Floor and
 * room numbers are required ints, while YbjNum and Lbttype may be null.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;

namespace RENLATIA.YJK
{    
    public class RoomMerge
    {
        public int FlrNo { get; set; }
        public int RoomNum { get; set; }
        public int ID { get; set; }
        public int? YbjNum { get; set; }
        public int? Lbttype { get; set; }


        #region public static methods

        public static List<RoomMerge> Parse(SQLiteCommand command)
        {
            var reader = command.ExecuteReader();

            // The ordinals are looked up once, so every listed column must exist in the result.
            int FlrNo_idx = reader.GetOrdinal("FLRNO");
            int RoomNum_idx = reader.GetOrdinal("ROOMNUM");
            int ID_idx = reader.GetOrdinal("RBID");
            int YbjNum_idx = reader.GetOrdinal("YBJID");
            int Lbttype_idx = reader.GetOrdinal("LBTTYPE");

            var results = new List<RoomMerge>();
            while (reader.Read())
            {
                results.Add(new RoomMerge
                {
                    FlrNo = reader.GetSafeInt32(FlrNo_idx),
                    RoomNum = reader.GetSafeInt32(RoomNum_idx),
                    ID = reader.GetSafeInt32(ID_idx),
                    YbjNum = reader.GetNullableInt32(YbjNum_idx),
                    Lbttype = reader.GetNullableInt32(Lbttype_idx)
                });
            }
            reader.Close();

            // For example, (floor 1, room 2), (2, 1) and (2, 3) come back as (2, 3), (2, 1), (1,
            // 2).
            return results.OrderByDescending(e => e.FlrNo).ThenByDescending(e => e.RoomNum).ToList();
        }
        #endregion
    }
}
