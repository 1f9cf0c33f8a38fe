using System.Collections.Generic;
using System.Linq;

namespace RENLATIA.YJK
{
    /// <summary>
    /// A counted list of records: an int32 count at GetCountOffset(), then the entries one after
    /// another, each as long as its own Size.
    /// </summary>
    abstract class ElementsWrapper<T> : ElementWrapper, IElemenets where T : ElementWrapper
    {
        protected List<T> _elements = new List<T>();
        protected int m_nCount;
        /// <summary>
        /// Offset of the first entry from the start of the list.
        /// </summary>
        protected int m_oOffset;
        protected YJKVersion m_version;
        /// <summary>
        /// The model the list belongs to.
        /// </summary>
        protected YJKModel m_ymodel { get; set; } = new YJKModel();
        /// <summary>
        /// The ids of the list's entries by their layer number, for the lists that keep them.
        /// </summary>
        public Dictionary<int, int> Dictionary { get; set; }

        public List<T> Parents => _elements;
        protected List<T> m_Elements => _elements;
        protected List<T> Children => _elements;
        protected List<T> Elements => _elements;
        protected List<T> _eles => _elements;
        /// <summary>
        /// The entries by index, for the lists that set each entry in its place.
        /// </summary>
        protected internal T[] _List = new T[0];
        protected byte[] m_elementData => m_data;
        protected byte[] Data => m_data;
        protected int _mCount => m_nCount;

        public virtual int Count
        {
            get { return m_nCount; }
            set { m_nCount = value; }
        }

        public override int Size => _Size;

        public int Offset => m_oOffset;

        IList<ElementWrapper> IElemenets.Items => _elements.Cast<ElementWrapper>().ToList();

        public ElementsWrapper()
        {
        }

        /// <summary>
        /// The list that starts at nStartPos, read at once.
        /// </summary>
        public ElementsWrapper(byte[] data, int nStartPos)
        {
            Parse(data, nStartPos);
        }

        /// <summary>
        /// A list of nCount entries that starts at nStartPos; the entries are read at once.
        /// </summary>
        public ElementsWrapper(byte[] data, int nStartPos, int nCount) : base(data, nStartPos)
        {
            m_nCount = nCount;
            m_oOffset = GetCountOffset() + sizeof(int);
            _Size = m_oOffset;
            _List = new T[nCount];
            if (data != null)
                CreateElements(nStartPos, nCount);
        }

        /// <summary>
        /// The part of a table that starts with entry nIndex and holds nCount entries.
        /// </summary>
        public ElementsWrapper(byte[] data, int nStartPos, int nIndex, int nCount) : this(data, nStartPos, nCount)
        {
            m_nIndex = nIndex;
        }

        /// <summary>
        /// The first entry of the table that this list holds.
        /// </summary>
        protected int m_nIndex;

        public T GetElement(int nIndex)
        {
            return _elements[nIndex];
        }

        public void Add(T ele)
        {
            _elements.Add(ele);
        }

        /// <summary>
        /// Reads the count and then the entries of the list that starts at nPos.
        /// </summary>
        public virtual void Parse(byte[] data, int nPos)
        {
            m_data = data;
            _Data = data;
            m_nStartPos = nPos;
            _elements.Clear();
            int nOff = GetCountOffset();
            m_nCount = GetValue(data, nPos + nOff);
            m_oOffset = nOff + sizeof(int);
            _Size = m_oOffset;
            _List = new T[m_nCount];
            CreateElements(nPos, m_nCount);
        }

        /// <summary>
        /// Creates nCount entries from nPos + m_oOffset on; a null entry ends the list.
        /// </summary>
        protected virtual void CreateElements(int nPos, int nCount)
        {
            for (int nIndex = 0; nIndex < nCount; nIndex++)
            {
                T ele = Create(m_data, nPos + m_oOffset, nIndex, nCount);
                if (ele == null)
                    break;
                _elements.Add(ele);
                BindToPicture(ele);
                nPos += ele.Size;
            }
        }

        /// <summary>
        /// Counts an entry that has been read into the size of the list.
        /// </summary>
        protected void BindToPicture(T ele)
        {
            _Size += ele.Size;
        }

        protected virtual int GetCountOffset()
        {
            return 0;
        }

        protected abstract T Create(byte[] data, int nStartPos, int nIndex, int nCount);

        /// <summary>
        /// Sum of the sizes of the entries.
        /// </summary>
        protected int CalSize()
        {
            return _elements.Sum(o => o.Size);
        }

        public override string ToString()
        {
            return string.Join(" ", _elements.Select(o => o.ToString()));
        }
    }
}
