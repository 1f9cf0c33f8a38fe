/*
 * Reads SBRein rows (SBID, CNTBEAMID, JOINTNO and DIST) into objects sorted by ID, highest first;
 * JointNo stays null where the column is null.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;

namespace RENLATIA.YJK
{   
    public class SBRein
    {
        public int ID { get; set; }
        public int CntBeamID { get; set; }
        public int? JointNo { get; set; }
        public double Dist { get; set; }
        #region public static methods

        public static List<SBRein> Parse(SQLiteCommand command)
        {
            var reader = command.ExecuteReader();

            // The ordinals are taken once before the loop, so all four columns must be present.
            int ID_idx = reader.GetOrdinal("SBID");
            int CntBeamID_idx = reader.GetOrdinal("CNTBEAMID");
            int JointNo_idx = reader.GetOrdinal("JOINTNO");
            int Dist_idx = reader.GetOrdinal("DIST");

            var results = new List<SBRein>();
            while (reader.Read())
            {
                results.Add(new SBRein
                {
                    ID = reader.GetSafeInt32(ID_idx),
                    CntBeamID = reader.GetSafeInt32(CntBeamID_idx),
                    JointNo=reader.GetNullableInt32(JointNo_idx),
                    Dist = reader.GetSafeDouble(Dist_idx)
                });
            }
            reader.Close();

            // For example, IDs 4, 9, 6 come back as 9, 6, 4.
            return results.OrderByDescending(e => e.ID).ToList();
        }
        #endregion
    }
}
