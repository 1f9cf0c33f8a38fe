using System.Collections.Generic;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model.Beam;
using RENLATIA.Rebar.Model.Column;
using Xunit;

namespace RENLATIA.Rebar.Core.Tests
{
    /// <summary>
    /// The node processors pick a built node rule by its node name and run it on their element.
    /// </summary>
    public class NodeProcessTests
    {
        [Fact]
        public void ProcessorsRunTheRuleOfTheNodeNameAndSkipNamesNoRuleAnswers()
        {
            var doc = new Document();
            var beam = new XcBaseBeam { Doc = doc, Id = NoFramedBeamNodeTests.Beam(doc, out Parameter beamComments).Id };

            new XcNonFBeamNodeProcess(beam, new List<XcBaseRebarData>(), "没有的节点", null).Process();
            Assert.Null(beamComments.AsString());
            new XcNonFBeamNodeProcess(beam, new List<XcBaseRebarData>(), null, "NoFramedBeamSplitNode").Process();
            Assert.StartsWith("【箍筋信息】:", beamComments.AsString());

            // A column's rules are named by its bars' start and end nodes.
            var column = new XcBaseColumn { Doc = doc, Id = NoFramedBeamNodeTests.Beam(doc, out Parameter columnComments).Id };
            new XcColumnNodeProcess(column, new List<XcBaseRebarData> { new RalvoZaDataForShape { EndNodeName = "NoFramedBeamSplitNode" } }).Process();
            Assert.StartsWith("【箍筋信息】:", columnComments.AsString());
        }
    }
}
