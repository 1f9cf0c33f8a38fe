/*
 * Turns the rows of a SQLite query into SpanRein objects, one per row in reader order, reading the
 * SpanID, Kind and ReinVal columns by name.
 */
using System.Collections.Generic;
using System.Data.SQLite;

namespace RENLATIA.YJK
{
    public class SpanRein
    {
        /// <summary>
        /// 对应SPAN表的SPANID
        /// </summary>
        public int SpanID { get; set; }

        /// <summary>
        /// 配筋类型,对应SPANREIN的KIND
        /// </summary>
        public int Kind { get; set; }

        /// <summary>
        /// 配筋值
        /// </summary>
        public string ReinVal { get; set; }

        /// <summary>
        /// Every value goes through ToString first. A null column becomes an empty string, so
        /// int.Parse then throws FormatException and ends the read, while ReinVal keeps it as empty
        /// text. The using block disposes the reader even when parsing throws.
        /// </summary>
        public static List<SpanRein> Parse(SQLiteCommand command)
        {
            List<SpanRein> SpanReinList = new List<SpanRein>();
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    SpanRein spanRein = new SpanRein();
                    spanRein.SpanID = int.Parse(reader["SpanID"].ToString());
                    spanRein.Kind = int.Parse(reader["Kind"].ToString());
                    spanRein.ReinVal = reader["ReinVal"].ToString();
                    SpanReinList.Add(spanRein);
                }
            }
            return SpanReinList;
        }
    }
}
