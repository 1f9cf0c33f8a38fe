/*
 * Maps each row of a SQLite query to a SpanRel holding a CB id, a span number and start and end
 * grid numbers, keeping the reader's row order.
 */
using System.Collections.Generic;
using System.Data.SQLite;

namespace RENLATIA.YJK
{
    public class SpanRel
    {
        /// <summary>
        /// 对应CB的CBID
        /// </summary>
        public int CBID { get; set; }
        /// <summary>
        /// 连梁跨号
        /// </summary>
        public int SpanNo { get; set; }
        /// <summary>
        /// 连梁起始轴线号
        /// </summary>
        public int GridNoS { get; set; }
        /// <summary>
        /// 连梁结束轴线号
        /// </summary>
        public int GridNoE { get; set; }

        /// <summary>
        /// All four columns are read by name, turned into text and parsed as int. A null or
        /// non-numeric value throws FormatException and stops the whole read, and the using block
        /// still disposes the reader. An empty result gives an empty list.
        /// </summary>
        public static List<SpanRel> Parse(SQLiteCommand command)
        {
            List<SpanRel> SpanRelList = new List<SpanRel>();
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    SpanRel spanRel = new SpanRel();
                    spanRel.CBID = int.Parse(reader["CBID"].ToString());
                    spanRel.SpanNo = int.Parse(reader["SpanNo"].ToString());
                    spanRel.GridNoS = int.Parse(reader["GridNoS"].ToString());
                    spanRel.GridNoE = int.Parse(reader["GridNoE"].ToString());
                    SpanRelList.Add(spanRel);
                }
            }
            return SpanRelList;
        }
    }
}
