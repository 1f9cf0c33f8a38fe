using System.Collections.Generic;

namespace RENLATIA.YJK
{
    /// <summary>
    /// A document list of one record type. The records a normal factory reads are the list's
    /// items; the records its delete factory reads are kept apart, in file order, in Deletes.
    /// </summary>
    class ElementWrapperList<T> : List<T> where T : ElementWrapper
    {
        public List<T> Deletes { get; } = new List<T>();

        public void AddNormal(T ele)
        {
            Add(ele);
        }

        public void AddDelete(T ele)
        {
            Deletes.Add(ele);
        }
    }
}
