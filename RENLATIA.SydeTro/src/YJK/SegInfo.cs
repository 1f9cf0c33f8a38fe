/*
 * Reads beam segment rows into SegInfo objects, with INFOGRID, INFOJT1 and INFOJT2 kept as
 * nullable ints. Results are sorted by floor and then by segment, both highest first. Parse leaves
 * CntBeam and Floor unset.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;

namespace RENLATIA.YJK
{
    public class SegInfo
    {
        public int FloorID { get; set; }
        public int SegID { get; set; }
        public int CntBeamID { get; set; }
        public int NoInCB { get; set; }
        public int PosInCB { get; set; }
        public int? InfoGrid { get; set; }
        public int? InfoJt1 { get; set; }
        public int? InfoJt2 { get; set; }

        public CntBeam CntBeam { get; set; }
        public Floor Floor { get; set; }

        #region public static methods

        public static List<SegInfo> Parse(SQLiteCommand command)
        {
            var reader = command.ExecuteReader();

            // All eight columns must appear in the result, because the ordinals are resolved once
            // before the loop.
            int FloorID_idx = reader.GetOrdinal("FLOORID");
            int SegID_idx = reader.GetOrdinal("SEGID");
            int CntBeamID_idx = reader.GetOrdinal("CNTBEAMID");
            int NoInCB_idx = reader.GetOrdinal("NOINCB");
            int PosInCB_idx = reader.GetOrdinal("POSINCB");
            int InfoGrid_idx = reader.GetOrdinal("INFOGRID");
            int InfoJt1_idx = reader.GetOrdinal("INFOJT1");
            int InfoJt2_idx = reader.GetOrdinal("INFOJT2");
            
            var results = new List<SegInfo>();
            while (reader.Read())
            {
                results.Add(new SegInfo
                {
                    FloorID = reader.GetSafeInt32(FloorID_idx),
                    SegID = reader.GetSafeInt32(SegID_idx),
                    CntBeamID = reader.GetSafeInt32(CntBeamID_idx),
                    NoInCB = reader.GetSafeInt32(NoInCB_idx),
                    PosInCB = reader.GetSafeInt32(PosInCB_idx),
                    InfoGrid = reader.GetNullableInt32(InfoGrid_idx),
                    InfoJt1 = reader.GetNullableInt32(InfoJt1_idx),
                    InfoJt2 = reader.GetNullableInt32(InfoJt2_idx)
                });

            }
            reader.Close();

            // For example, (floor 1, seg 5), (2, 1) and (2, 4) come back as (2, 4), (2, 1), (1,
            // 5).
            return results.OrderByDescending(e => e.FloorID).ThenByDescending(e => e.SegID).ToList();
        }
        #endregion
    }
}
