/*
 * Builds beam nodes of kinds one and three from a name and their values, and checks that
 * SetNodeOneValue and SetNodeThreeValue copy those values, in constructor order, into the numbered
 * properties.
 */
using RENLATIA.Rebar.UI.SpecialWindows.PropertyWindows;
using Xunit;

namespace RENLATIA.Rebar.UI.Tests
{
    /// <summary>
    /// A beam node's values reach the numbered properties of its kind.
    /// </summary>
    public class BeamNodeValuesTests
    {
        [Fact]
        public void SetNodeValueFillsTheNumberedProperties()
        {
            // The first argument is the node name; the four values after it land in order on the
            // four properties checked.
            var one = new LLNode_One("一级节点", "15d", "lae", "12", "2C25");
            one.SetNodeOneValue();
            Assert.Equal(new[] { "15d", "lae", "12", "2C25" }, new[] { one.Left_LAE1, one.Right_LAE1, one.BrokenLineReabr1, one.DiagonalRebar1 });

            var three = new LLNode_Three("三级节点", "lae", "2C20", "C8@100", "2C12", "300", "400");
            three.SetNodeThreeValue();
            Assert.Equal(new[] { "lae", "2C20", "C8@100", "2C12", "300", "400" },
                new[] { three.Right_LAE3, three.DiagonalACVerRebar3, three.DiagonalACStirrupRebar3, three.DiagonalACDragRebar3, three.SizeL3, three.SizeR3 });
        }
    }
}
