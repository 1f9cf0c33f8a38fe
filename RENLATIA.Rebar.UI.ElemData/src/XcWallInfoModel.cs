/*
 * Holds one wall record with every value, the ids and Cover included, typed as string, so callers
 * convert numbers themselves.
 */
namespace RENLATIA.Rebar.UI.ElemData
{
    public class XcWallInfoModel
    {
        public string Id { get; set; }

        public string ElemId { get; set; }

        public string Name { get; set; }

        public string Cover { get; set; }

        public string Conc { get; set; }

        public string Seismic { get; set; }

        public string SumInfo { get; set; }

        public string Remark { get; set; }

        public string CalSetting { get; set; }

        public string NodeSetting { get; set; }

        public string LapSetting { get; set; }

        public string HorRebar { get; set; }

        public string VerRebar { get; set; }

        public string PullBar { get; set; }
    }
}
