/*
 * Holds a cored slab section record: header integers at fixed offsets, two name blocks whose sizes
 * come from counts in the data, and a section type placed after both blocks. Offsets past the
 * first block move with the block sizes, so each later getter recomputes them from the counts.
 * CreateSection fills the names from a source buffer, using per-version name counts from YJKSign.
 * The position list is kept as a referenced element.
 */
using System;
using System.Linq;

namespace RENLATIA.YJK
{
    class CoredSlabWrapper : ElementWrapper
    {
        /// <summary>
        /// With both name counts at zero the names are empty and the size is 52 + 4 + 64 = 120
        /// bytes; each counted name adds its 48-byte block plus its decoded length.
        /// </summary>
        public override int Size { get { return 52 + 4 + 64 + CustomNameCout * 48 +CustomName.Length + SectionNameCout * 48+ SectionName.Length; } }

        public int Num { get { return BitConverter.ToInt32(m_Data, 12); } }

        public int Id { get { return BitConverter.ToInt32(m_Data, 20); } }

        public int Name1 { get { return BitConverter.ToInt32(m_Data, 24); } }
        public int Name2 { get { return BitConverter.ToInt32(m_Data, 28); } }

        public int CustomNameCout { get { return BitConverter.ToInt32(m_Data, 36); } }
        public int CustomBlackCout { get { return BitConverter.ToInt32(m_Data, 40); } }
        /// <summary>
        /// The custom name block starts at 44 and spans 48 bytes per counted name, decoded with the
        /// system default encoding.
        /// </summary>
        public string CustomName { get { return System.Text.Encoding.Default.GetString(m_Data, 44, CustomNameCout * 48); } }

        /// <summary>
        /// Offsets after the custom name move by its block bytes plus its decoded character count,
        /// so every later read decodes CustomName again.
        /// </summary>
        public int SectionNameCout { get { return BitConverter.ToInt32(m_Data, 44 + CustomNameCout * 48 + CustomName.Length ); } }
        public int SectionBlackCout { get { return BitConverter.ToInt32(m_Data, 48 + CustomNameCout * 48 + CustomName.Length); } }
        public string SectionName { get { return System.Text.Encoding.Default.GetString(m_Data, 52 + CustomNameCout * 48 + CustomName.Length, SectionNameCout * 48); } }
        private StartPosWrapper _Start;
        /// <summary>
        /// 0x0002 空心板, 0x002C实心矩形板      
        /// </summary>
        public int SectionType { get { return BitConverter.ToInt32(m_Data, 60 + CustomNameCout * 48 + CustomName.Length + SectionNameCout * 48 + SectionName.Length); } set { BitConverter.GetBytes(value).CopyTo(m_Data, 60 + CustomNameCout * 48 + CustomName.Length + SectionNameCout * 48 + SectionName.Length); } }
        /// <summary>
        /// MessageStart counts only the 48-byte blocks, not the decoded name lengths that Size and
        /// SectionType also add.
        /// </summary>
        public int MessageStart { get { return 64+ CustomNameCout * 48+ SectionNameCout * 48; } }
    
        /// <summary>
        /// The name texts added while the section is built, in the order they were added.
        /// </summary>
        private readonly System.Collections.Generic.List<string> _sectionCols = new System.Collections.Generic.List<string>();

        /// <summary>
        /// The name text added at index.
        /// </summary>
        public object this[int index] => _sectionCols[index];

        /// <summary>
        /// Adds a name text of the given column (CustomName or SectionName).
        /// </summary>
        public void AddSectionCol(string value, string colName)
        {
            // colName is not stored; texts are kept only by position, which is what the index read
            // from the source data looks up.
            _sectionCols.Add(value);
        }

        /// <summary>
        /// Points the start block at the record's own bytes.
        /// </summary>
        private void ParseSection()
        {
            // This replaces _Start, so the empty StartPosWrapper made just before in the
            // constructor is not kept.
            _Start = new StartPosWrapper(m_Data, 0);
        }

        /// <summary>
        /// The records that belong to this one (its position list), in the order added.
        /// </summary>
        private readonly System.Collections.Generic.List<ElementWrapper> _refElements = new System.Collections.Generic.List<ElementWrapper>();

        public void AddRefElementWrapper(ElementWrapper ele)
        {
            _refElements.Add(ele);
        }

        public CoredSlabWrapper()
        {
        }

        public CoredSlabWrapper(byte[] data,int nStartPos, YJKVersion version)
        {
            // The first byte of m_Data is set to 1 (true) before the names are written.
            BitConverter.GetBytes(value: true).CopyTo(m_Data, 0);
            CreateSection(data,nStartPos,version);
            _Start = new StartPosWrapper();
            ParseSection();           
        }
        public CoredSlabWrapper CreateSection(byte[] data, int nPos, YJKVersion version)
        {
            // FirstOrDefault returns null when no sign entry has this version, and reading the
            // count from it then throws NullReferenceException.
            int nCoreSize= Core.YJKSign.mDefineSignInfo.FirstOrDefault(x => x.Version == version).CoredSlabCustomNameCount;
            CoredSlabWrapper StorageSection = this;
            var nParsePos = 56;
            for (int i = 0; i < nCoreSize; i++)
            {
                // Each pass reads the index from the first four bytes of data and the text from
                // byte 4 to the end. strSize is the index of the first NUL in that text, or -1
                // when there is none.
                int ind = BitConverter.ToInt32(data, 0);
                string strValue = System.Text.Encoding.Default.GetString(data, 4, data.Length-4);
                int strSize = strValue.IndexOf("\0");

                StorageSection.AddSectionCol(strValue, "CustomName");

                // strSize is written at offset 48 and the text stored at ind is copied to
                // nParsePos, which then moves on 96 bytes per name.
                BitConverter.GetBytes(strSize).CopyTo(m_Data, 0 +48);
                System.Text.Encoding.Default.GetBytes((string)StorageSection[ind]).CopyTo(m_Data, nParsePos);
                nParsePos += 48;
                nParsePos += 48;
            }
            // Section names follow the same steps, continuing from the nParsePos left by the
            // custom names.
            int nSecSize = Core.YJKSign.mDefineSignInfo.FirstOrDefault(x => x.Version == version).CoredSlabSectionNameCount;
            for (int i = 0; i < nSecSize; i++)
            {
                int ind = BitConverter.ToInt32(data, 0);
                string strValue = System.Text.Encoding.Default.GetString(data, 4, data.Length - 4);
                int strSize = strValue.IndexOf("\0");

                StorageSection.AddSectionCol(strValue, "SectionName");

                BitConverter.GetBytes(strSize).CopyTo(m_Data, 0+48);
                System.Text.Encoding.Default.GetBytes((string)StorageSection[ind]).CopyTo(m_Data, nParsePos);
                nParsePos += 48;
                nParsePos += 48;
            }
           
            return this;

        }

    }
}
