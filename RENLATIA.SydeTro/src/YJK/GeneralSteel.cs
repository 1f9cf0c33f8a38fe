/*
 * Loads member rows joined to their beam rows from a SQLite database into GeneralSteel objects.
 * Parse replaces the command text of the caller's SQLiteCommand with the join query and reads each
 * row into six nullable int properties. Kfx, Ang, Xs, Ys, Xe and Ye are left at their defaults.
 */
using System.Collections.Generic;
using System.Data.SQLite;

namespace RENLATIA.YJK
{
    public class GeneralSteel
    {
        public int? ID { get; set; }

        public int? FlrNo { get; set; }

        public int? GjbId { get; set; }

        public int? Itype { get; set; }

        public int? Detail { get; set; }

        public int? Mebid { get; set; }

        public int? Kfx { get; set; }

        public double Ang { get; set; }

        public double Xs { get; set; }

        public double Ys { get; set; }

        public double Xe { get; set; }

        public double Ye { get; set; }

        public static List<GeneralSteel> Parse(SQLiteCommand command)
        {
            List<GeneralSteel> steels = new List<GeneralSteel>();
            // The inner join keeps only members whose GjbId matches a tblBeam ID; Detail is the
            // one column taken from tblBeam.
            command.CommandText = "SELECT a.ID,a.FlrNo,a.GjbId,a.Itype,b.Detail,a.Mebid FROM tblMember AS a INNER JOIN tblBeam"
                + " AS b ON a.GjbId=b.ID";
            using (var sqlReader = command.ExecuteReader())
            {
                while (sqlReader.Read())
                {
                    // Using "as int?" gives null instead of throwing when a column holds DBNull or
                    // any value that is not a boxed Int32.
                    GeneralSteel steel = new GeneralSteel
                    {
                        ID = sqlReader["ID"] as int?,
                        FlrNo = sqlReader["FlrNo"] as int?,
                        GjbId = sqlReader["GjbId"] as int?,
                        Itype = sqlReader["Itype"] as int?,
                        Detail = sqlReader["Detail"] as int?,
                        Mebid = sqlReader["Mebid"] as int?,
                    };
                    steels.Add(steel);
                }
            }
            return steels;
        }
    }
}
