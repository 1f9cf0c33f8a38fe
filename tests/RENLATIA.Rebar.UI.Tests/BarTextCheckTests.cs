using RENLATIA.Rebar.Utils;
using Xunit;

namespace RENLATIA.Rebar.UI.Tests
{
    /// <summary>
    /// The lintel, cantilever-slab and window-sill windows accept a bar text only when it reads as
    /// a bar; the window sill's wall bars must be a distribution bar.
    /// </summary>
    public class BarTextCheckTests
    {
        [Fact]
        public void BarTextsAreReadOrRefused()
        {
            var stirrup = RebarBaseUtil.RevitBarInfo("C8@100/200(2)");
            Assert.Equal(8, stirrup.Diameter);
            Assert.Equal(100, stirrup.Spacing);
            Assert.Equal(1, stirrup.Number);
            Assert.Equal(4, RebarBaseUtil.RevitBarInfo("4c25 2/2").Number);
            Assert.NotNull(RebarBaseUtil.RevitBarInfo("0C0"));

            Assert.Null(RebarBaseUtil.RevitBarInfo("25"));
            Assert.Null(RebarBaseUtil.RevitBarInfo("C125"));
            Assert.Null(RebarBaseUtil.RevitBarInfo(""));
        }

        [Fact]
        public void WallDoubleBarNeedsADistributionBar()
        {
            Assert.Equal("C12@200", RebarBaseUtil.RevitBarPatternInfo(" C12@200 ", HillRebarTypeUtil.WallDouble).DistributionBar);
            Assert.Null(RebarBaseUtil.RevitBarPatternInfo("4C25", HillRebarTypeUtil.WallDouble).DistributionBar);
            Assert.Null(RebarBaseUtil.RevitBarPatternInfo("abc", HillRebarTypeUtil.WallDouble));
        }
    }
}
