/*
 * Builds a small project document in memory (a storey, a frame section, a beam, a column and a
 * group), saves it compressed, exports it as XML, and reads the files back through
 * DocumentTranslator.Import. The checks centre on links between objects: after reading, both
 * segments must share the one section object and point back at the document, and the group must
 * turn its stored id into the beam. A last step makes both writers fail and checks that the files
 * already on disk still open with their earlier contents.
 */
using System.IO;
using System.Linq;
using RENLATIA.SydeTro.Beam.Rect;
using RENLATIA.SydeTro.Column.Rect;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Longitudinal;
using RENLATIA.SydeTro.Section;
using RENLATIA.XcCore;
using Xunit;

namespace RENLATIA.SydeTro.Tests
{
    /// <summary>The project document saved and opened again, as a file of either form.</summary>
    public class DocumentRoundTripTests
    {
        /// <summary>
        /// One string serves as both SID and UniqueId, so the later lookup by "B1" and the group's
        /// id list name the same object.
        /// </summary>
        static STSegment Segment(STSegment segment, string sid, SectionBase section, Point start, Point end)
        {
            segment.SID = segment.UniqueId = sid;
            segment.Section = section;
            // The section is saved by its key, which the segment takes from it.
            ((ISectionElement)segment).UpdateSectionName();
            segment.Longitudinal = new Line(start, end);
            // Left unset they are 0, which the enums don't define and XML can't write.
            segment.AlignHorizontal = AlignHorizontal.Middle;
            segment.AlignVertical = AlignVertical.Top;
            return segment;
        }

        /// <summary>
        /// The ends fix the lengths: the beam runs 6000 along x at height 3000, the column 3000 up
        /// from the origin. The group holds the beam only as the id "B1".
        /// </summary>
        static Document Model()
        {
            var doc = new Document { Description = "model" };
            Storey.Create(s => { s.Name = "1F"; s.SID = s.UniqueId = "S1"; }).SetOwner(doc);
            // These sizes give the key B600x300x10x16 asserted below: height, width, web and
            // flange thickness in that order.
            var frame = new SectionFrame { Hheight = 600, Bwidth = 300, Tw = 10, Tf = 16 };
            doc.Sections.Add(frame);
            Segment(new STBeamCRect { Name = "KL1" }, "B1", frame, new Point(0, 0, 3000), new Point(6000, 0, 3000)).SetOwner(doc);
            Segment(new STColumnCRect { Name = "KZ1" }, "C1", frame, new Point(0, 0, 0), new Point(0, 0, 3000)).SetOwner(doc);
            var group = new STGroup { SID = "G1", UniqueId = "G1", Name = "beams" };
            group.Ids.Add("B1");
            doc.Groups.Add(group);
            return doc;
        }

        [Fact]
        public void SavedDocumentIsOpenedAgainCompressedOrPlain()
        {
            Document doc = Model();
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string saved = Path.Combine(dir, "model.xcd"), xml = Path.Combine(dir, "model.xml"), plain = Path.Combine(dir, "plain.xcd");
            try
            {
                DocumentTranslator.SaveDocument(doc, saved);
                DocumentTranslator.ExportAsXML(doc, xml);
                File.Copy(xml, plain);
                // 0x1f 0x8b is the gzip header, so SaveDocument compresses, while ExportAsXML
                // writes the plain text that plain.xcd copies.
                Assert.Equal(new byte[] { 0x1f, 0x8b }, File.ReadAllBytes(saved).Take(2));

                // Compressed, or plain under a name other than .xml: both are read and bound again.
                foreach (string path in new[] { saved, plain })
                {
                    var read = (Document)DocumentTranslator.Import(path);
                    Assert.Equal(path, read.FilePath);
                    Assert.Equal(DocumentStatus.StatusOfEditting, read.Status);
                    Assert.Equal("model", read.Description);
                    Assert.Equal("1F", read.Storeys.Single().Name);
                    var section = Assert.IsType<SectionFrame>(read.Sections.Single());
                    Assert.Equal("B600x300x10x16", section.HashKey);
                    var beam = Assert.IsType<STBeamCRect>(read.ModelObjects[0]);
                    var column = Assert.IsType<STColumnCRect>(read.ModelObjects[1]);
                    Assert.Equal("KL1", beam.Name);
                    Assert.Equal(6000, beam.ElementLength, 6);
                    Assert.Equal(3000, column.ElementLength, 6);
                    // Same, not Equal: reading must bind each reference to the one object it
                    // names.
                    Assert.Same(read, beam.Document);
                    Assert.Same(section, beam.Section);
                    Assert.Same(section, column.Section);
                    Assert.Same(beam, read.GetObject<STBeamCRect>("B1"));
                    STGroup group = read.Groups.Single();
                    Assert.Same(beam, group.Items.Single());
                    Assert.Same(group, beam.Groups.Single());
                }

                // A .xml path is read as plain XML; it keeps the full path.
                var fromXml = (Document)DocumentTranslator.Import(xml);
                // Compressed and .xcd reads keep the path as given, while this read stores
                // Path.GetFullPath of it.
                Assert.Equal(Path.GetFullPath(xml), fromXml.FilePath);
                Assert.Equal(new[] { "B1", "C1" }, fromXml.ModelObjects.Select(m => m.SID));

                // A beam whose alignment is left unset can't be written: the failed save keeps
                // the files saved before.
                new STBeamCRect { SID = "B2", UniqueId = "B2" }.SetOwner(doc);
                // The unset alignment makes both writers throw InvalidOperationException. The loop
                // after this reads each file again and still finds only the two segments.
                Assert.Throws<System.InvalidOperationException>(() => DocumentTranslator.SaveDocument(doc, saved));
                Assert.Throws<System.InvalidOperationException>(() => DocumentTranslator.ExportAsXML(doc, xml));
                foreach (string path in new[] { saved, xml })
                    Assert.Equal(2, ((Document)DocumentTranslator.Import(path)).ModelObjects.Count);
            }
            finally
            {
                // The folder has a random name and is removed even when an assertion fails.
                Directory.Delete(dir, true);
            }
        }
    }
}
