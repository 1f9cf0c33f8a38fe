using System.Collections.ObjectModel;
using RENLATIA.Common;
using RENLATIA.Common.Extensions;
using RENLATIA.Rebar.UI.其他钢筋.ViewModels;
using Xunit;

namespace RENLATIA.Rebar.UI.Tests
{
    /// <summary>
    /// The other-rebar list is stored as the JSON the confirm step writes and the view model reads
    /// back; the copy step appends copies that share nothing with their source.
    /// </summary>
    public class OtherRebarTests
    {
        [Fact]
        public void StoredListReadsBackAndACopyStandsApart()
        {
            var calculate = new RebarCalculateViewModel { ShapeNum = "3", CalFormula = "A+B", DicParams = new SerializableDictionary<string, string> { { "A", "100" }, { "B", "250" } } };
            var stored = new ObservableCollection<OtherRebar> { new OtherRebar { RebarTextInfo = "C12@200", Count = 4, Length = 1500, ReinforcedBarType = "直筋", BarCalculate = calculate } };

            var read = stored.SerializeToJson().DeserializeJson<ObservableCollection<OtherRebar>>();

            OtherRebar bar = Assert.Single(read);
            Assert.Equal("C12@200", bar.RebarTextInfo);
            Assert.Equal(4, bar.Count);
            Assert.Equal(1500, bar.Length);
            Assert.Equal("A+B", bar.BarCalculate.CalFormula);
            Assert.Equal("250", bar.BarCalculate.DicParams["B"]);

            OtherRebar copy = bar.DeepClone();
            copy.BarCalculate.DicParams["B"] = "300";
            copy.Count = 2;

            Assert.Equal("250", bar.BarCalculate.DicParams["B"]);
            Assert.Equal(4, bar.Count);
            Assert.Equal("C12@200", copy.RebarTextInfo);
        }
    }
}
