
/*
 * Decodes one section record held in a byte buffer. The byte-array constructor copies the first
 * four int32 fields after the shared header into SolidType, TotalThickness, U1 and U2. Every other
 * value is read afresh from m_data on each access, at a fixed offset from m_nStartPos plus
 * headerLength. Offsets grow in 4-byte steps, 16 to 36 for the type codes and plate sizes, and
 * from 40 onward three part records lie end to end. Each part accessor constructs a new part
 * object on every call.
 */
namespace RENLATIA.YJK
{
    class 实腹组合SectionWrapper : SectionWrapper
    {
        public int U1
        {
            get;
        }
        public int U2
        {
            get;
        }

        public int SolidType
        {
            get;
        }

        public int TotalThickness
        {
            get;
        }

        /// <summary>
        /// The steel type codes of the parts: the three int32 fields after U2.
        /// </summary>
        public int ONE => Kit.ToInt(m_data, m_nStartPos + SectionWrapper.headerLength + 16);
        public int TWO => Kit.ToInt(m_data, m_nStartPos + SectionWrapper.headerLength + 20);
        public int THREE => Kit.ToInt(m_data, m_nStartPos + SectionWrapper.headerLength + 24);

        /// <summary>
        /// The plate and web sizes of the parts: the int32 fields after the steel type codes.
        /// </summary>
        public int 钢板宽 => Kit.ToInt(m_data, m_nStartPos + SectionWrapper.headerLength + 28);
        public int 腹板厚 => Kit.ToInt(m_data, m_nStartPos + SectionWrapper.headerLength + 32);
        public int 钢板厚 => Kit.ToInt(m_data, m_nStartPos + SectionWrapper.headerLength + 36);

        /// <summary>
        /// The left and right angles and the centre plate, after the plate sizes.
        /// </summary>
        public SteelPart 角钢左 => new SteelPart(m_data, m_nStartPos + SectionWrapper.headerLength + 40);
        /// <summary>
        /// Part records sit back to back: with a SteelPart.Size of 20, 角钢左 spans headerLength+40 to
        /// +60 and this one starts at +60.
        /// </summary>
        public SteelPart 角钢右 => new SteelPart(m_data, m_nStartPos + SectionWrapper.headerLength + 40 + SteelPart.Size);
        public SteelPlatePart 中心钢板 => new SteelPlatePart(m_data, m_nStartPos + SectionWrapper.headerLength + 40 + 2 * SteelPart.Size);

        public string 型钢1Name1
        {
            get;
        }

        public string 型钢1Name2
        {
            get;
        }

        public string 型钢1Name3
        {
            get;
        }

        public string 型钢1Name4
        {
            get;
        }

        public string 型钢1Name5
        {
            get;
        }

        public string 型钢1Name6
        {
            get;
        }

        public string 型钢1Name7
        {
            get;
        }

        public string 型钢1Name8
        {
            get;
        }

        public string 型钢2Name1
        {
            get;
        }

        public string 型钢2Name2
        {
            get;
        }

        public string 型钢2Name3
        {
            get;
        }

        public string 型钢2Name4
        {
            get;
        }

        public string 型钢2Name5
        {
            get;
        }

        public string 型钢2Name6
        {
            get;
        }

        public string 型钢2Name7
        {
            get;
        }

        public string 型钢2Name8
        {
            get;
        }

        /// <summary>
        /// Sets nothing itself, so SolidType, TotalThickness, U1, U2 and the name strings keep
        /// their defaults of 0 and null.
        /// </summary>
        public 实腹组合SectionWrapper()
        {
        }

        /// <summary>
        /// Like the parameterless constructor, this leaves the getter-only values at their
        /// defaults; only the byte-array constructor reads them.
        /// </summary>
        public 实腹组合SectionWrapper(StartPosWrapper start, YJKVersion version) : base(start, version)
        {
        }

        public 实腹组合SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
            // Reads start just past the shared header, and each int32 takes 4 bytes, so U2 ends at
            // headerLength+16, exactly where ONE begins.
            int nPos = nStartPos + SectionWrapper.headerLength;
            SolidType = Kit.ToInt(data, nPos);
            nPos += 4;
            TotalThickness = Kit.ToInt(data, nPos);
            nPos += 4;
            U1 = Kit.ToInt(data, nPos);
            nPos += 4;
            U2 = Kit.ToInt(data, nPos);
        }
    }
}
