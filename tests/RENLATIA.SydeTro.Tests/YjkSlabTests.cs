using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using RENLATIA.YJK;
using RENLATIA.YJK.Slab;
using NameWrapper = RENLATIA.YJK.Slab.NameWrapper;
using NamesWrapper = RENLATIA.YJK.Slab.NamesWrapper;
using Xunit;

namespace RENLATIA.SydeTro.Tests
{
    /// <summary>
    /// The YJK slab PM reader: version header, start offset, and the records found by their
    /// markers, on small files written here in the layout the reader expects.
    /// </summary>
    public class YjkSlabTests
    {
        // A file: the version's header, zeros up to the version's start offset, then the records.
        static byte[] PmFile(YJKSlabPmVersion version, int startPos, params byte[][] records)
        {
            var data = new List<byte>(version.SlabPmVersion);
            data.AddRange(new byte[startPos - data.Count]);
            foreach (byte[] record in records)
                data.AddRange(record);
            return data.ToArray();
        }

        // A record: the marker in its 8-byte head, then ints from byte 8 on (index i at 8 + 4i).
        static byte[] Record(byte[] sign, int size, params (int index, int value)[] ints)
        {
            var record = new byte[size];
            Array.Copy(sign, record, sign.Length);
            foreach (var field in ints)
                Array.Copy(BitConverter.GetBytes(field.value), 0, record, 8 + 4 * field.index, 4);
            return record;
        }

        // A column record with no names: 8 + 24 ints + 8 bytes of names list + Num points.
        static byte[] Column(byte[] sign, int num, int type)
        {
            return Record(sign, 8 + 24 * 4 + 8 + 16 * num, (6, num), (7, 0), (12, type));
        }

        static readonly byte[] Sign2Record = Record(new byte[] { 06, 01 }, 72, (0, 5));

        [Fact]
        public void ReadsTheRecordsOfA17FileFromDisk()
        {
            var version = new YJKSlabPmVersion1_7();
            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(path, PmFile(version, 140, Column(new byte[] { 30, 01 }, 2, 14), Sign2Record));

                var doc = new YjkSlabPmDocument(path);

                Assert.Equal("1.7", doc.Version.SlabPmVersionName);
                Assert.Equal(140, doc.StartPos);
                Assert.Equal(new[] { typeof(SlabColumnWrapper), typeof(Sign2Wrapper) }, doc.Elements.Select(o => o.GetType()));
                SlabColumnWrapper column = doc.SlabColumns.Single();
                Assert.Equal(2, column.Num);
                Assert.Equal(14, column.Type);
                Assert.Equal(8 + 96 + 8 + 2 * 16, column.Size);
                Assert.Equal(5, ((Sign2Wrapper)doc.Elements[1]).Num);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void Version18MarksColumnsWith31And1()
        {
            var version = new YJKSlabPmVersion1_8();
            var doc = new YjkSlabPmDocument(PmFile(version, 176,
                Column(new byte[] { 31, 01 }, 1, 3), Column(new byte[] { 30, 01 }, 1, 4)));

            Assert.Equal("1.8", doc.Version.SlabPmVersionName);
            // The 1.7 column marker is no record of 1.8: the list ends there.
            Assert.Equal(3, doc.SlabColumns.Single().Type);
            Assert.Single(doc.Elements);
        }

        [Fact]
        public void AnUnknownHeaderGivesNoRecords()
        {
            var data = new byte[200];
            Encoding.ASCII.GetBytes("PM").CopyTo(data, 0);

            var doc = new YjkSlabPmDocument(data);

            Assert.IsType<YJKSlabPmUnkowVersion>(doc.Version);
            Assert.Equal(0, doc.StartPos);
            Assert.Empty(doc.Elements);
        }

        [Fact]
        public void MarkersAreTriedInOrderAndADeleteIsItsMarkerAlone()
        {
            var version = new YJKSlabPmVersion1_7();
            // 06 00 is both the non-span edit marker and the line delete marker: the edit record
            // wins; 06 followed by another byte is a command code record; 29 01 deletes a column.
            var doc = new YjkSlabPmDocument(PmFile(version, 140,
                Record(new byte[] { 06, 00 }, 64), new byte[] { 29, 01 }, Sign2Record, new byte[] { 0xFF, 0, 0, 0 }));

            Assert.Equal(new[] { typeof(Sign3Wrapper), typeof(DeleteElementWrapper), typeof(Sign2Wrapper) },
                doc.Elements.Select(o => o.GetType()));
            Assert.Equal(2, doc.Elements[1].Size);
        }

        [Fact]
        public void ANamesListIsAsLongAsItsNames()
        {
            // Num, count 1, then a name of 3 bytes with a second name of 2 bytes.
            var bytes = new List<byte>();
            foreach (int v in new[] { 9, 1, 3, 1 })
                bytes.AddRange(BitConverter.GetBytes(v));
            bytes.AddRange(Encoding.ASCII.GetBytes("KZ1"));
            bytes.AddRange(BitConverter.GetBytes(2));
            bytes.AddRange(Encoding.ASCII.GetBytes("B2"));

            var names = new NamesWrapper();
            names.Parse(bytes.ToArray(), 0);

            NameWrapper name = names.Parents.Single();
            Assert.Equal("KZ1", name.Name);
            Assert.Equal("B2", name.Name2);
            Assert.Equal(8 + 3 + 4 + 2, name.Size);
            Assert.Equal(8 + name.Size, names.Size);
        }
    }
}
