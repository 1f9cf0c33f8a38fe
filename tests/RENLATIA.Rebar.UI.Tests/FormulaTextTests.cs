using Xunit;

namespace RENLATIA.Rebar.UI.Tests
{
    /// <summary>
    /// The rebar calculation window shows each bar's formula rewritten for reading.
    /// </summary>
    public class FormulaTextTests
    {
        [Fact]
        public void BracketedValuesAreResolvedAndSignsFolded()
        {
            var data = new SerializableDictionary<string, string>();

            Assert.Equal("L-15", CommonUtils.GetTransExpression("L+(-15)", data));
            Assert.Equal("-15", data["#0"]);
        }

        [Fact]
        public void NamedFormulaGivesItsText()
        {
            var data = new SerializableDictionary<string, string> { { "LaE", "锚固长度" }, { "L1", "15d" } };

            Assert.Equal("“锚固长度”", CommonUtils.GetTransExpression("LaE", data));
            Assert.Equal("15d", CommonUtils.GetTransExpression("L1", data));
        }
    }
}
