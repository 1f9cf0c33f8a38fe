/*
 * Exposes the rebar-needing segments as one list.
 */
using System.Collections.Generic;

namespace RENLATIA.SydeTro.Specialized
{
    public interface ISegmentNeedRebarCollect
    {
        IList<ISegmentNeedRebar> Segments { get; }
    }
}
