using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace RENLATIA.YJK
{
    /// <summary>
    /// Base of every record wrapper: a view on the bytes of a model file that starts at one
    /// offset. Fields are little-endian int32, float32 and double values read in place.
    /// </summary>
    class ElementWrapper
    {
        protected byte[] m_data;
        protected int m_nStartPos;
        protected int _Size;
        /// <summary>
        /// The bytes the record's fields are read from; the wrappers that read from offset 0
        /// hold the record's own bytes here.
        /// </summary>
        protected byte[] _Data;
        /// <summary>
        /// A buffer that holds one block alone; offsets into it count from its first byte.
        /// </summary>
        protected byte[] _buf;
        /// <summary>
        /// Byte length the wrapper has worked out for itself.
        /// </summary>
        protected int mSize;

        /// <summary>
        /// Start of the record in the data (the same value under the names the wrappers use).
        /// </summary>
        protected int _pO => m_nStartPos;
        protected int _nStartPos => m_nStartPos;
        protected byte[] _data => m_data;
        protected byte[] m_Data => m_data;
        protected byte[] _raw => m_data;
        protected byte[] _buffer => m_data;
        protected byte[] buffer => m_data;
        protected byte[] data => m_data;
        protected int nStartPos => m_nStartPos;

        /// <summary>
        /// The offsets of the record's named fields from its start (see WidgetDataTable).
        /// </summary>
        protected System.Collections.Generic.Dictionary<string, WidgetData> widgetToDataDic => WidgetDataTable.Of(GetType());

        /// <summary>
        /// The kind of the record: its wrapper's name, which heads the record's description.
        /// </summary>
        protected string TypeString => GetType().Name;

        /// <summary>
        /// Byte length of the record; the wrappers that know their layout override it.
        /// </summary>
        public virtual int Size => _Size;

        /// <summary>
        /// Offset of the record's first byte in the data.
        /// </summary>
        public int DataPos => m_nStartPos;
        public int _StartPos => m_nStartPos;
        protected int _Start
        {
            get { return m_nStartPos; }
            set { m_nStartPos = value; }
        }
        public int Start => m_nStartPos;

        /// <summary>
        /// Offset of the first byte after the record.
        /// </summary>
        public int End => m_nStartPos + Size;

        /// <summary>
        /// The data the record is read from, and the offset where the next record starts.
        /// </summary>
        public byte[] GetBuffer()
        {
            return m_data;
        }

        public int GetCurPos()
        {
            return End;
        }

        /// <summary>
        /// The byte blocks of the record, in the order they are written: its own data.
        /// </summary>
        public List<byte[]> ItemArray => new List<byte[]> { m_data };

        /// <summary>
        /// Places the record at nStartPos of data, where it is to be written; returns the offset
        /// at which its bytes go.
        /// </summary>
        public virtual int Arrange(byte[] data, int nStartPos)
        {
            return nStartPos;
        }

        /// <summary>
        /// The record or layer this record was read as a part of.
        /// </summary>
        public object Parent { get; set; }

        public YJKVersion Version { get; set; }
        protected YJKVersion _Version => Version;

        /// <summary>
        /// The record's id, and the kind of record it was created as.
        /// </summary>
        public int nID { get; set; }
        public CreateElementType CreateType { get; set; }

        /// <summary>
        /// Reads and writes of the data's fields at absolute offsets.
        /// </summary>
        public BinarySerializer Serializer => new BinarySerializer(m_data);

        /// <summary>
        /// Offset of the record in the data, which the Serializer's offsets count from.
        /// </summary>
        protected int _Offset => m_nStartPos;

        public ElementWrapper()
        {
        }

        /// <summary>
        /// A record built in memory for the given version.
        /// </summary>
        public ElementWrapper(YJKVersion version)
        {
            Version = version;
        }

        public ElementWrapper(byte[] data, int nStartPos)
        {
            m_data = data;
            _Data = data;
            m_nStartPos = nStartPos;
        }

        public ElementWrapper(byte[] data, int nStartPos, YJKVersion version) : this(data, nStartPos)
        {
            Version = version;
        }

        public ElementWrapper(byte[] data, ref int nStartPos, YJKVersion version) : this(data, nStartPos, version)
        {
        }

        /// <summary>
        /// A record whose start block and parameter list are read by the wrapper itself.
        /// </summary>
        public ElementWrapper(byte[] data, int nStartPos, YJKVersion version, StartPosWrapper start, ParametersWrapper parameter)
            : this(data, nStartPos, version)
        {
        }

        /// <summary>
        /// A record that starts where the given start block starts.
        /// </summary>
        public ElementWrapper(StartPosWrapper start, YJKVersion version) : this(start._DataList, start._StartPos, version)
        {
        }

        /// <summary>
        /// A record built in memory: the signature is its only data so far.
        /// </summary>
        public ElementWrapper(byte[] sign) : this(sign, 0)
        {
        }

        /// <summary>
        /// Reads the little-endian int32 at nPos.
        /// </summary>
        protected int GetValue(byte[] data, int nPos)
        {
            return BitConverter.ToInt32(data, nPos);
        }

        /// <summary>
        /// Bytes the offsets of GetInt32 and the like count from: the block's own buffer, or the
        /// data from the record's start on.
        /// </summary>
        private byte[] Buffer => _buf ?? m_data;
        private int Origin => _buf != null ? 0 : m_nStartPos;

        /// <summary>
        /// Reads the int32 at nOffset from the start of the record.
        /// </summary>
        public int GetInt32(int nOffset)
        {
            return BitConverter.ToInt32(Buffer, Origin + nOffset);
        }

        /// <summary>
        /// Reads the double at nOffset from the start of the record.
        /// </summary>
        public double GetDouble(int nOffset)
        {
            return BitConverter.ToDouble(Buffer, Origin + nOffset);
        }

        /// <summary>
        /// Reads the count-prefixed string at nOffset from the start of the record: an int32
        /// byte count, then the bytes in the system code page.
        /// </summary>
        protected string GetString(int nOffset)
        {
            int nCount = GetInt32(nOffset);
            return Encoding.Default.GetString(Buffer, Origin + nOffset + sizeof(int), nCount);
        }

        /// <summary>
        /// Writes value as the int32 at nOffset from the start of the record.
        /// </summary>
        protected void SetInt32(int value, int nOffset)
        {
            SetValue(Buffer, Origin + nOffset, value);
        }

        /// <summary>
        /// Reads the nCount UTF-16 characters at nOffset from the start of the record.
        /// </summary>
        protected string GetStr(int nOffset, int nCount)
        {
            return Encoding.Unicode.GetString(Buffer, Origin + nOffset, 2 * nCount);
        }

        /// <summary>
        /// Writes value as nCount UTF-16 characters at nOffset from the start of the record,
        /// padded with blanks or cut to that length.
        /// </summary>
        protected void SetStr(string value, int nOffset, int nCount)
        {
            string text = (value ?? string.Empty).PadRight(nCount).Substring(0, nCount);
            Encoding.Unicode.GetBytes(text, 0, nCount, Buffer, Origin + nOffset);
        }

        /// <summary>
        /// Reads the nLength bytes at nPos of data as text in the system code page, without
        /// trailing zeros.
        /// </summary>
        protected string ReadString(byte[] data, int nPos, int nLength)
        {
            return Encoding.Default.GetString(data, nPos, nLength).TrimEnd('\0');
        }

        /// <summary>
        /// Reads the little-endian int32 at nPos of the data and moves nPos past it.
        /// </summary>
        protected int ReadInt32(ref int nPos)
        {
            return ReadInt32(m_data, ref nPos);
        }

        /// <summary>
        /// Reads the little-endian int32 at nPos of data and moves nPos past it.
        /// </summary>
        protected int ReadInt32(byte[] data, ref int nPos)
        {
            int value = BitConverter.ToInt32(data, nPos);
            nPos += sizeof(int);
            return value;
        }

        /// <summary>
        /// Reads the double at nPos of data.
        /// </summary>
        protected double ReadDouble(byte[] data, int nPos)
        {
            return BitConverter.ToDouble(data, nPos);
        }

        /// <summary>
        /// Reads the double at nOffset from the start of the record.
        /// </summary>
        protected double ReadDoubleInBuffer(int nOffset)
        {
            return GetDouble(nOffset);
        }

        /// <summary>
        /// The bytes as hex pairs, the form in which the result records are written out.
        /// </summary>
        protected string ToString(byte[] bytes)
        {
            return BitConverter.ToString(bytes);
        }

        /// <summary>
        /// The values, blank separated.
        /// </summary>
        protected string ToString(params object[] values)
        {
            return string.Join(" ", values);
        }

        /// <summary>
        /// Marks child as read as a part of this record.
        /// </summary>
        protected void SetParents(ElementWrapper child)
        {
            child.Parent = this;
        }

        /// <summary>
        /// The records' own text, one after another.
        /// </summary>
        protected string ToString(IEnumerable<ElementWrapper> items)
        {
            return string.Concat(items.Select(o => o.ToString()));
        }

        /// <summary>
        /// Writes value as a little-endian int32 at nPos.
        /// </summary>
        protected void SetValue(byte[] data, int nPos, int value)
        {
            Array.Copy(BitConverter.GetBytes(value), 0, data, nPos, sizeof(int));
        }
    }
}
