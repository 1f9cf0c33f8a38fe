/*
 * Joins the segment, element, section and rebar contracts, plus a method that signals that one
 * rebar property has changed.
 */
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Rebar;

namespace RENLATIA.SydeTro.Specialized
{
    public interface ISegmentNeedRebar : ISTSegment, IElement, ISectionElement, INeedRebar
    {
        void InvokePropertyChanged(ISegmentNeedRebarProperty property);
    }
}
