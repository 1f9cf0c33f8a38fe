using RENLATIA.Rebar.Utils;
using Xunit;

namespace RENLATIA.Rebar.UI.Tests
{
    /// <summary>
    /// A bar text is read as a bar or refused, as the commands' bar readers take it.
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
    }
}
