/*
 * A beam family instance is created with a comments parameter, a node is run on it with an
 * XcNodeInfo carrying the WT and ZMC values, and the note the node writes to the comments is
 * checked. Beam is internal so that other tests in the assembly can reuse it to get an element and
 * its comments parameter.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using RENLATIA.Rebar.Core.NoFramedBeam;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.Model;
using Xunit;

namespace RENLATIA.Rebar.Core.Tests
{
    /// <summary>
    /// The no-support beam nodes write their construction note into the beam's comments.
    /// </summary>
    public class NoFramedBeamNodeTests
    {
        internal static XcBaseElem Beam(Document doc, out Parameter comments)
        {
            FamilyInstance beam;
            using (var transaction = new Transaction(doc, "beam"))
            {
                transaction.Start();
                beam = doc.Add(new FamilyInstance(doc));
                transaction.Commit();
            }
            // The comments parameter is added to the beam after its transaction commits and is
            // handed back to the caller, who reads the node's output from it.
            comments = beam.AddParameter(BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS);
            return new XcBaseElem { Doc = doc, Id = beam.Id };
        }

        /// <summary>
        /// The keys WT and ZMC pair by position with the two values passed in.
        /// </summary>
        private static XcNodeInfo NodeInfo(string wt, string zmc) =>
            new XcNodeInfo("无支座", null, null, new List<string> { "WT", "ZMC" }, new List<string> { wt, zmc });

        [Fact]
        public void SplitNodeWritesTheNodeValuesAndTheNumberedNoteToTheBeam()
        {
            var doc = new Document();
            XcBaseElem beam = Beam(doc, out Parameter comments);

            new NoFramedBeamSplitNode(NodeInfo("A8@100/200(2)", "2C20;4C22")).Execute(beam, null);

            // Splitting on Environment.NewLine expects the four note lines to be joined by that
            // separator, with no trailing empty line.
            string[] lines = comments.AsString().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            Assert.Equal(new[]
            {
                "【箍筋信息】:A8@100/200(2)",
                "【梁筋信息】:2C20;4C22",
                "1、通过技术交底要求，跨中【四跟筋】在梁上部",
                "2、箍筋伸到支座内，避免与梁底部筋打架"
            }, lines);
        }

        [Fact]
        public void WideAndLeftRightNodesNoteTheBarSegmentOfAnyDiameter()
        {
            var doc = new Document();
            XcBaseElem beam = Beam(doc, out Parameter comments);

            // The ZMC value holds two segments separated by a semicolon, and the note quotes the
            // segment after it as written.
            new NoFramedBeamWideNode(NodeInfo("A8@100/200(2)", "4C22;2C22 2C22 2C22")).Execute(beam, null);
            Assert.Contains("1、左侧底部为2C22 2C22 2C22,底部钢筋锚入支座内", comments.AsString());

            // The second node runs on the same beam and parameter, and its note is checked by
            // containment only.
            new NoFramedBeamLeftRightNode(NodeInfo("A8@100/200(2)", "4C22;2C22 2C22 2C22")).Execute(beam, null);
            Assert.Contains("1、暗柱和跨中筋根数要错开2C22 2C22 2C22排布筋根数", comments.AsString());
        }
    }
}
