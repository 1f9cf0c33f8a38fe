/*
 * Internal contract giving a count, wrapped items and an offset.
 */
using System.Collections.Generic;

namespace RENLATIA.YJK
{
    interface IElemenets
    {
        int Count { get; }

        IList<ElementWrapper> Items { get; }

        int Offset { get; }
    }
}
