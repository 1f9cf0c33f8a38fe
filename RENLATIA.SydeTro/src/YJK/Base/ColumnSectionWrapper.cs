/*
 * Declares the read-only values of one column section record: record and section numbers, width
 * and height, a material code, name length counts and names. Its constructor takes a byte array, a
 * start offset and a base file version.
 */
namespace RENLATIA.YJK.Base
{
    internal class ColumnSectionWrapper : ElementWrapper
    {
        private BaseStartPosWrapper _Start;
        public override int Size { get; }

        public int Num { get; }

        public int SectionNum { get; }
        public int SectionNum2 { get; }

        public int U1 { get; }

        public int Width { get; }
        public int Height { get; }

        public int Maerital { get; }
        public int U2 { get; }

        public int NameCout { get; }
        public string Name { get; }

        public int SpecialNameCout { get; }
        public int NameBlackCout { get; }
        public string SpecialName { get; }


        public ColumnSectionWrapper(byte[] data, int nStartPos, YJKBaseVersion version)
        {

        }
    }

}
