using System;
using System.Linq;
using System.Text;
using CADImport.Export.MetaExport;
using MetafileParsing;
using Xunit;

namespace MetafileParsing.Tests
{
    /// <summary>
    /// Metafile records turned into DXF lines and solids, and the byte layouts the readers rest on.
    /// </summary>
    public class MetafileRecordTests
    {
        private static byte[] Bytes(params object[] values)
        {
            return values.SelectMany(v => v is short s ? BitConverter.GetBytes(s)
                : v is int i ? BitConverter.GetBytes(i)
                : v is byte b ? new[] { b } : (byte[])v).ToArray();
        }

        /// <summary>A POLYDRAW16 record: 16 bytes of bounds, the count, the points, their types.</summary>
        private static byte[] PolyDraw16(short[] xy, params byte[] types)
        {
            object[] points = xy.Select(v => (object)v).ToArray();
            return Bytes(new byte[16], types.Length, Bytes(points), types);
        }

        [Fact]
        public void PolyDrawBecomesLinesAndBezierRuns()
        {
            MetaForm mf = new MetaForm();
            // Move to (0,0), line to (10,0), line to (10,5) closing the figure, line to (0,5).
            byte[] rec = PolyDraw16(new short[] { 0, 0, 10, 0, 10, 5, 0, 5 }, 0x06, 0x02, 0x03, 0x02);
            new PolyPointRecord(true).AddToDXF(rec, mf, EmfTypeRecords.Emf);

            // y points down in the metafile and up in DXF; the closing point does not move the pen.
            string[] lines = mf.Lines.Select(l => $"{l.point.X},{l.point.Y}-{l.point1.X},{l.point1.Y}").ToArray();
            Assert.Equal(new[] { "0,0-10,0", "10,0-10,-5", "10,0-0,-5" }, lines);

            mf = new MetaForm();
            rec = PolyDraw16(new short[] { 0, 0, 0, 10, 10, 10, 10, 0 }, 0x06, 0x04, 0x04, 0x04);
            new PolyPointRecord(true).AddToDXF(rec, mf, EmfTypeRecords.Emf);
            Assert.Equal(16, mf.Lines.Count);
            Assert.Equal(10, mf.Lines.Last().point1.X, 6);
            Assert.Equal(0, mf.Lines.Last().point1.Y, 6);
            Assert.Equal(-7.5, mf.Lines[7].point1.Y, 6);
        }

        [Fact]
        public void PolyDrawCountIsClampedAndShortBezierDropped()
        {
            MetaForm mf = new MetaForm();
            byte[] rec = PolyDraw16(new short[] { 0, 0, 5, 5, 9, 9 }, 0x06, 0x04, 0x04);
            BitConverter.GetBytes(1000).CopyTo(rec, 16);
            new PolyPointRecord(true).AddToDXF(rec, mf, EmfTypeRecords.Emf);
            Assert.Empty(mf.Lines);
        }

        [Fact]
        public void FillRectangleUsesTheSelectedBrush()
        {
            MetaForm mf = new MetaForm();
            byte[] rect = Bytes(2, 3, 12, 8);
            new BoundsRecord().AddToDXF(rect, mf, EmfTypeRecords.Emf);
            Assert.Empty(mf.Solids);

            // CREATEBRUSHINDIRECT: object id, style, COLORREF (red, green, blue, 0), hatch.
            mf.fls = BrushRecordReader.ReadRecord(Bytes(7, 0, new byte[] { 0x10, 0x20, 0x30, 0 }, 0), mf, EmfTypeRecords.Emf);
            Assert.Equal(7, mf.fls.Id);
            new BoundsRecord().AddToDXF(rect, mf, EmfTypeRecords.Emf);
            var solid = Assert.Single(mf.Solids);
            Assert.Equal(0x102030, solid.color);
            Assert.Equal(new[] { 2.0, -3, 12, -3, 2, -8, 12, -8 },
                new[] { solid.point.X, solid.point.Y, solid.point1.X, solid.point1.Y, solid.point2.X, solid.point2.Y, solid.point3.X, solid.point3.Y });

            Assert.Null(BrushRecordReader.ReadRecord(rect, mf, EmfTypeRecords.EmfPlus));
            Assert.Null(PenRecordReader.ReadRecord(rect, mf, EmfTypeRecords.EmfPlus));
        }

        [Fact]
        public void FontRecordsGiveNameSizeAndStyle()
        {
            // EXTCREATEFONTINDIRECTW: object id, then LOGFONTW with its face name at 28.
            byte[] face = new byte[64];
            Encoding.Unicode.GetBytes("Arial").CopyTo(face, 0);
            byte[] rec = Bytes(3, -12, 0, 900, 0, 700, (byte)1, (byte)0, (byte)1, (byte)0, 0, face);
            FontObject font = FontRecordReader.ReadRecord(rec, EmfTypeRecords.Emf);
            Assert.Equal("Arial", font.fontName);
            Assert.Equal(12f, font.text_size);
            Assert.Equal(700, font.m_weight);
            Assert.Equal(900, font.m_escapement);
            Assert.True(font.m_bItalic && font.m_bStrikeout && !font.m_bUnderlined);

            // EMF+ font: size at 4, style at 12, the name from 24 on; no name keeps "Txt.shx".
            rec = Bytes(0, BitConverter.GetBytes(2.5f), 0, 1, 0, 0, Encoding.Unicode.GetBytes("Ab"));
            font = FontRecordReader.ReadRecord(rec, EmfTypeRecords.EmfPlus);
            Assert.Equal("Ab", font.fontName);
            Assert.Equal(2.5f, font.text_size);
            Assert.Equal(1, font.text_style);
            Assert.Equal("Txt.shx", FontRecordReader.ReadRecord(new byte[24], EmfTypeRecords.EmfPlus).fontName);
        }

        [Fact]
        public void WideFontNamesAndWmfFontsAreDecoded()
        {
            // EMF+ font: a name with characters at or above 0x8000, padded to four bytes.
            byte[] rec = Bytes(0, BitConverter.GetBytes(2.5f), 0, 0, 0, 3, Encoding.Unicode.GetBytes("黑体字"), new byte[2]);
            Assert.Equal("黑体字", FontRecordReader.ReadRecord(rec, EmfTypeRecords.EmfPlus).fontName);

            // CREATEFONTINDIRECT: LOGFONT16 with height, width, escapement, orientation, weight,
            // the flag bytes and the face name at 18.
            byte[] face = new byte[32];
            Encoding.ASCII.GetBytes("Arial").CopyTo(face, 0);
            rec = Bytes((short)-12, (short)0, (short)900, (short)0, (short)700, (byte)1, (byte)0, (byte)0, (byte)0, new byte[4], face);
            FontObject font = FontRecordReader.ReadRecord(rec, EmfTypeRecords.Wmf);
            Assert.Equal("Arial", font.fontName);
            Assert.Equal(900, font.m_escapement);
            Assert.Equal(700, font.m_weight);
            Assert.Equal(12f, font.text_size);
        }

        [Fact]
        public void WmfPenAndCombinedEmfPlusPenFlags()
        {
            // CREATEPENINDIRECT: style, the width as a point (x, y), COLORREF.
            PenObject pen = PenRecordReader.ReadRecord(Bytes((short)0, (short)3, (short)0, new byte[] { 0x10, 0x20, 0x30, 0 }), new MetaForm(), EmfTypeRecords.Wmf);
            Assert.Equal(3f, pen.penWidth);
            Assert.Equal(0x102030, pen.penColor);

            // Start and end cap; miter limit and line style: 4 bytes each.
            Assert.Equal(28, RecordDataHelper.SplitPenData(new byte[28], 0x06));
            Assert.Equal(28, RecordDataHelper.SplitPenData(new byte[28], 0x30));
        }

        [Fact]
        public void PointsAndTransformsFollowTheirFormat()
        {
            Assert.Equal(new System.Drawing.Point(7, -3), PointRecordReader.ReadRecord(Bytes((short)-3, (short)7), EmfTypeRecords.Wmf));
            Assert.Equal(new System.Drawing.Point(-3, 7), PointRecordReader.ReadRecord(Bytes(-3, 7), EmfTypeRecords.Emf));
            Assert.Equal(System.Drawing.Point.Empty, PointRecordReader.ReadRecord(Bytes(-3, 7), EmfTypeRecords.EmfPlus));

            byte[] xform = new[] { 2f, 0f, 0f, 3f, 4f, 5f }.SelectMany(BitConverter.GetBytes).Concat(BitConverter.GetBytes(4)).ToArray();
            TransformData t = TransformRecordReader.ReadRecord(xform, EmfTypeRecords.Emf);
            Assert.Equal(new[] { 2f, 0f, 0f, 3f, 4f, 5f }, t.xform);
            Assert.Equal(4, t.transformMode);
            Assert.Null(TransformRecordReader.ReadRecord(xform, EmfTypeRecords.Wmf));
        }

        [Fact]
        public void EmfPlusObjectTypesAndPenDataLength()
        {
            Assert.Equal(TypeObject.Pen, RecordDataHelper.GetTypeObject(0x200, 8));
            Assert.Equal(TypeObject.Brush, RecordDataHelper.GetTypeObject(0x100, 8));
            Assert.Equal(20, RecordDataHelper.SplitPenData(new byte[20], 0));
            Assert.Equal(44, RecordDataHelper.SplitPenData(new byte[20], 0x01));
            // Dash data: a count of 3 four-byte items follows the 4-byte unit block.
            byte[] pen = new byte[40];
            BitConverter.GetBytes(3).CopyTo(pen, 24);
            Assert.Equal(40, RecordDataHelper.SplitPenData(pen, 0x120));
            Assert.Equal(28, RecordDataHelper.SplitPenData(new byte[20], 0x120));
        }
    }
}
