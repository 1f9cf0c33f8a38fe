/*
 * Tests read small XML strings through XmlContractSerializer into DocumentHead, a cut-down type.
 * They check that a document of layout 1.0 is rewritten into the 2.0 shape before its members are
 * bound, and that the version is still read as 1.0 under a culture that groups digits with a dot.
 * The Document test checks that GetObject finds a model object by its SID only while that object
 * is in ModelObjects.
 */
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Beam.Rect;
using RENLATIA.XcCore;
using Xunit;

namespace RENLATIA.SydeTro.Tests
{
    public class DocumentTests
    {
        /// <summary>The part of the document's layout these tests look at.</summary>
        [XmlRoot("Document")]
        public class DocumentHead
        {
            /// <summary>
            /// Version, Description and CSection are the only members bound. Any other element the
            /// upgrade produces is reported in SerializationResult.IgnoredMembers instead of
            /// failing the read.
            /// </summary>
            public double Version { get; set; }
            public string Description { get; set; }
            public SectionHead CSection { get; set; }
        }

        public class SectionHead
        {
            /// <summary>
            /// Name is read from an attribute of the CSection element, not from a child element.
            /// </summary>
            [XmlAttribute]
            public string Name { get; set; }
            public string Value { get; set; }
            public string ReferPoint { get; set; }
            public string OffsetLocation { get; set; }
        }

        /// <summary>
        /// Feeds the XML to the serializer as UTF-8 bytes, passing null as its second argument. It
        /// also hands out the result that lists the ignored members.
        /// </summary>
        private static DocumentHead Read(string xml, out SerializationResult result)
        {
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
            {
                return (DocumentHead)new XmlContractSerializer(typeof(DocumentHead)).Deserialize(stream, null, out result);
            }
        }

        [Fact]
        public void DocumentOfLayout10IsUpgradedTo20BeforeItIsRead()
        {
            string xml =
                "<Document><Version>1</Version><Description>old</Description>" +
                "<Designer><Name>a</Name></Designer>" +
                "<Component><CNodePosition Section=\"true\" Name=\"n\">" +
                "<CPoint><Points>0,0,0</Points></CPoint><CReferPoint><Origin>1,2,3</Origin></CReferPoint>" +
                "</CNodePosition></Component></Document>";

            DocumentHead doc = Read(xml, out SerializationResult result);

            // Every old top-level element goes; the designer, the node and the node's new section
            // (its point, reference point and a zero offset) take their place.
            Assert.Equal(0.0, doc.Version);
            Assert.Null(doc.Description);
            // The Designer element comes back renamed as CDesigner, and the node keeps its
            // CNodePosition name. DocumentHead has no property for either one.
            Assert.Equal(new[] { "CDesigner", "CNodePosition" }, result.IgnoredMembers);
            Assert.Equal("CSection", doc.CSection.Name);
            Assert.Equal("0,0,0", doc.CSection.Value);
            Assert.Equal("1,2,3", doc.CSection.ReferPoint);
            // The offset is written as the text "0", taken here as a string instead of a number.
            Assert.Equal("0", doc.CSection.OffsetLocation);
        }

        [Fact]
        public void DocumentOfLayout10IsUpgradedWhereTheCultureGroupsDigitsWithADot()
        {
            CultureInfo before = Thread.CurrentThread.CurrentCulture;
            try
            {
                // In de-DE the dot is the digit-group separator, so a parse that followed the
                // culture would read "1.0" as 10 and skip the upgrade.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                DocumentHead doc = Read("<Document><Version>1.0</Version><Description>old</Description></Document>", out _);

                // Read as 1.0, not 10: the old elements go.
                Assert.Null(doc.Description);
            }
            finally
            {
                // The thread culture is put back in finally, so the tests that follow on this
                // thread do not parse under de-DE.
                Thread.CurrentThread.CurrentCulture = before;
            }
        }

        [Fact]
        public void AModelObjectTakenOutOfTheDocumentIsNoLongerFoundBySid()
        {
            var doc = new Document();
            var beam = new STBeamCRect { SID = "B1", UniqueId = "u1" };
            doc.ModelObjects.Add(beam);
            Assert.Same(beam, doc.GetObject<STBeamCRect>("B1"));

            // Removing the beam from ModelObjects is all it takes for GetObject to stop finding
            // it, which shows the lookup keeps no stale entry.
            doc.ModelObjects.Remove(beam);

            Assert.Null(doc.GetObject<STBeamCRect>("B1"));
        }
    }
}
