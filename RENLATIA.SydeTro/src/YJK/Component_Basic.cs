namespace RENLATIA.YJK
{
    /// <summary>
    /// The basic part of a section record: five texts (the fifth, m_lLw1, only in the v4_1
    /// layout), then four int32 values.
    /// </summary>
    class Component_Basic : YJKComponent
    {
        public string m_str;
        public string m_str1;
        public string m_lf;
        public string m_lLw;
        public string m_lLw1;
        public int m_StyleRadius;
        public int m_CaveRadius;
        public int m_GR;
        public int m_IR;

        protected override int ReadFields(byte[] data, int nPos, YJKStyle style)
        {
            m_str = ReadString(data, ref nPos);
            m_str1 = ReadString(data, ref nPos);
            m_lf = ReadString(data, ref nPos);
            m_lLw = ReadString(data, ref nPos);
            if (style == YJKStyle.v4_1)
                m_lLw1 = ReadString(data, ref nPos);
            m_StyleRadius = ReadInt(data, ref nPos);
            m_CaveRadius = ReadInt(data, ref nPos);
            m_GR = ReadInt(data, ref nPos);
            m_IR = ReadInt(data, ref nPos);
            return nPos;
        }
    }
}
