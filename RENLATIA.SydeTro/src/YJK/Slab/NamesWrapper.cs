/*
 * Parses a run of NameWrapper records lying back to back, each starting where the previous one's
 * Size ends, and accumulates their sizes into _Size.
 */
namespace RENLATIA.YJK.Slab
{
    class NamesWrapper : ElementsWrapper<NameWrapper>
    {
        public override int Count
        {
            get
            {
                return base.Count;
            }
            set
            {
                base.Count = value;
                // Setting Count recomputes _Size as CalSize() plus m_oOffset rather than keeping
                // the total built up during parsing.
                _Size = CalSize() + m_oOffset;
            }
        }

        public override int Size
        {
            get
            {
                return base.Size;
            }
        }

        protected override void CreateElements(int nPos, int nCount)
        {
            NameWrapper ele;
            for (int nIndex = 0; nIndex < nCount; nIndex++)
            {
                // Every name receives the total count nCount, not its own index. So when the list
                // holds 51 or more names, all of them are read in the longer layout with the
                // leading int.
                ele = Create(m_Data, nPos + m_oOffset, nIndex, nCount);
                if (ele == null)
                    break;
                _elements.Add(ele);
                _Size += ele.Size;
                nPos = nPos + ele.Size;
            }
        }

        protected override int GetCountOffset()
        {
            return sizeof(int);
        }

        protected override NameWrapper Create(byte[] data, int nStartPos, int nIndex, int nCount)
        {
            return new NameWrapper(data, nStartPos, nIndex, nCount);
        }

        public override string ToString()
        {
            string s = "";
            for (int i = 0; i < Parents.Count; i++)
            {
                NameWrapper el = Parents[i];
                s += " " + el.ToString();
            }
            return s;
        }

    }
}
