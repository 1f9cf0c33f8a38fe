using System.Linq;
using Xunit;

namespace RENLATIA.Rebar.UI.Tests
{
    /// <summary>
    /// The rebar helper's tables, as the window fills its grids before any grade is chosen.
    /// </summary>
    public class RebarHelperRowsTests
    {
        [Fact]
        public void RowsBuiltBeforeAGradeIsChosenCarryTheDefaultGrade()
        {
            RalvoZa[] providers = { StirrupRebarOfM.GetInstance(), StirrupRebarOfMN.GetInstance(), LongitudinalRebar.GetInstance() };
            foreach (RalvoZa provider in providers)
                Assert.All(provider.RebarDataSources(), row => Assert.Equal("HRB335", row["钢筋强度"]));
        }
    }
}
