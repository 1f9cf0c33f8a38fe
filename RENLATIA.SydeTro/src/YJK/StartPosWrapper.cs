namespace RENLATIA.YJK
{
    /// <summary>
    /// The start block of a record: the int32 slots from the record's first byte on. Integer1 is
    /// the slot at offset 0 (the record number), Index0 the same slot counted from 0. The block
    /// itself is the record number, 4 bytes; the wrappers read what follows at their own offsets.
    /// </summary>
    class StartPosWrapper : ElementWrapper
    {
        public override int Size => sizeof(int);

        /// <summary>
        /// Byte length of the whole record, as the wrapper that owns the block sets it.
        /// </summary>
        public int Count { get; set; }

        public byte[] _DataList => m_data;
        public int Postion => m_nStartPos;

        /// <summary>
        /// The bytes from the record's start to the end of the data.
        /// </summary>
        public byte[] Bytes => m_data.Slice(m_nStartPos, m_data.Length - m_nStartPos);

        /// <summary>
        /// 序号
        /// </summary>
        public int Num
        {
            get { return GetInt32(0); }
            set { SetValue(m_data, m_nStartPos, value); }
        }

        /// <summary>
        /// The texts of the block (names and kinds) as the wrappers set them.
        /// </summary>
        public string Item0 { get; set; }
        public string Item2 { get; set; }

        /// <summary>
        /// The placement values of a record built from parts, as the wrapper that builds it sets
        /// them: its id, standard floor, section number and outline.
        /// </summary>
        public int Id { get; set; }
        public int StdLayerNum { get; set; }
        public int SlabSectionNum { get; set; }
        public int SecMarkNo { get; set; }
        public System.Collections.Generic.List<RENLATIA.XcGeometry.GePoint3d> Position { get; set; }
        public System.Collections.Generic.List<RENLATIA.XcGeometry.GeVector3d> Axes { get; set; }

        /// <summary>
        /// The x and y of the outline points (Position), one after another.
        /// </summary>
        public System.Collections.Generic.List<float> Positions
        {
            get
            {
                var values = new System.Collections.Generic.List<float>();
                if (Position != null)
                {
                    foreach (var point in Position)
                    {
                        values.Add((float)point.X);
                        values.Add((float)point.Y);
                    }
                }
                return values;
            }
        }

        /// <summary>
        /// The end nodes of a brace built from parts.
        /// </summary>
        public BraceNodes BrcLst { get; set; } = new BraceNodes();

        /// <summary>
        /// The end positions of a brace built from parts.
        /// </summary>
        public BracePosition BrcPos { get; set; } = new BracePosition();

        public int Integer1 => GetInt32(0);
        public int Integer2 => GetInt32(4);
        public int Integer3 => GetInt32(8);
        public int Integer4 => GetInt32(12);
        public int Integer5 => GetInt32(16);
        public int Integer6 => GetInt32(20);
        public int Integer7 => GetInt32(24);
        public int Integer8 => GetInt32(28);
        public int Integer9 => GetInt32(32);
        public int Integer10 => GetInt32(36);
        public int Integer11 => GetInt32(40);
        public int Integer12 => GetInt32(44);
        public int Integer13 => GetInt32(48);
        public int Integer14 => GetInt32(52);
        public int Integer15 => GetInt32(56);
        public int Integer16 => GetInt32(60);
        public int Integer17 => GetInt32(64);
        public int Integer18 => GetInt32(68);
        public int Integer19 => GetInt32(72);
        public int Integer20 => GetInt32(76);
        public int Integer21 => GetInt32(80);
        public int Integer22 => GetInt32(84);
        public int Integer23 => GetInt32(88);
        public int Integer24 => GetInt32(92);
        public int Integer25 => GetInt32(96);
        public int Integer26 => GetInt32(100);
        public int Integer27 => GetInt32(104);
        public int Integer28 => GetInt32(108);
        public int Integer29 => GetInt32(112);
        public int Integer30 => GetInt32(116);
        public int Integer31 => GetInt32(120);
        public int Integer32 => GetInt32(124);
        public int Integer33 => GetInt32(128);
        public int Integer34 => GetInt32(132);
        public int Integer35 => GetInt32(136);
        public int Integer36 => GetInt32(140);
        public int Integer37 => GetInt32(144);
        public int Integer38 => GetInt32(148);
        public int Integer39 => GetInt32(152);
        public int Integer40 => GetInt32(156);
        public int Integer41 => GetInt32(160);
        public int Integer42 => GetInt32(164);
        public int Integer43 => GetInt32(168);
        public int Integer44 => GetInt32(172);
        public int Integer45 => GetInt32(176);
        public int Integer46 => GetInt32(180);
        public int Integer47 => GetInt32(184);
        public int Integer48 => GetInt32(188);
        public int Integer49 => GetInt32(192);
        public int Integer50 => GetInt32(196);
        public int Integer51 => GetInt32(200);
        public int Integer52 => GetInt32(204);
        public int Integer53 => GetInt32(208);
        public int Integer54 => GetInt32(212);
        public int Integer55 => GetInt32(216);
        public int Integer56 => GetInt32(220);
        public int Integer57 => GetInt32(224);
        public int Integer58 => GetInt32(228);

        /// <summary>
        /// The float32 values that follow the record number: FloatN is the N-th slot after it.
        /// </summary>
        public float Float1 => GetFloat(4);
        public float Float2 => GetFloat(8);
        public float Float3 => GetFloat(12);
        public float Float4 => GetFloat(16);
        public float Float5 => GetFloat(20);
        public float Float6 => GetFloat(24);
        public float Float7 => GetFloat(28);

        private float GetFloat(int nOffset)
        {
            return System.BitConverter.ToSingle(m_data, m_nStartPos + nOffset);
        }

        public int Index0
        {
            get { return GetInt32(0); }
            set { SetValue(m_data, m_nStartPos + 0, value); }
        }
        public int Index1
        {
            get { return GetInt32(4); }
            set { SetValue(m_data, m_nStartPos + 4, value); }
        }
        public int Index2
        {
            get { return GetInt32(8); }
            set { SetValue(m_data, m_nStartPos + 8, value); }
        }
        public int Index3
        {
            get { return GetInt32(12); }
            set { SetValue(m_data, m_nStartPos + 12, value); }
        }
        public int Index4
        {
            get { return GetInt32(16); }
            set { SetValue(m_data, m_nStartPos + 16, value); }
        }
        public int Index5
        {
            get { return GetInt32(20); }
            set { SetValue(m_data, m_nStartPos + 20, value); }
        }
        public int Index6
        {
            get { return GetInt32(24); }
            set { SetValue(m_data, m_nStartPos + 24, value); }
        }
        public int Index7
        {
            get { return GetInt32(28); }
            set { SetValue(m_data, m_nStartPos + 28, value); }
        }
        public int Index8
        {
            get { return GetInt32(32); }
            set { SetValue(m_data, m_nStartPos + 32, value); }
        }
        public int Index9
        {
            get { return GetInt32(36); }
            set { SetValue(m_data, m_nStartPos + 36, value); }
        }
        public int Index10
        {
            get { return GetInt32(40); }
            set { SetValue(m_data, m_nStartPos + 40, value); }
        }

        /// <summary>
        /// The object header a record starts with: item type, model, the analysis model bytes,
        /// the element class, the section revision bytes and the object's actual length.
        /// </summary>
        public ByteBlock ClassId => new ByteBlock(m_data, m_nStartPos, 4);
        public ByteBlock Model => new ByteBlock(m_data, m_nStartPos + 4, 4);
        public ByteBlock AnalysisModelBuffer => new ByteBlock(m_data, m_nStartPos + 8, 16);
        public ByteBlock EleClassId => new ByteBlock(m_data, m_nStartPos + 24, 4);
        public ByteBlock SectionReviseBuffer => new ByteBlock(m_data, m_nStartPos + 28, 84);
        public ByteBlock ActLength => new ByteBlock(m_data, m_nStartPos + 112, 4);

        public StartPosWrapper()
        {
        }

        public StartPosWrapper(byte[] data, int nStartPos) : base(data, nStartPos)
        {
        }

        public StartPosWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }

        /// <summary>
        /// The block of entry nIndex of nCount.
        /// </summary>
        public StartPosWrapper(byte[] data, int nStartPos, int nIndex, int nCount) : base(data, nStartPos)
        {
        }

        public override string ToString()
        {
            return "序号:" + Num + "\r\n";
        }
    }
}
