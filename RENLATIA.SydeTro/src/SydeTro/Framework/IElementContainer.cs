/*
 * An element that also exposes the elements nested inside it.
 */
using System.Collections.Generic;

namespace RENLATIA.SydeTro.Framework
{
    public interface IElementContainer : IElement
    {
        IEnumerable<IElement> SubElements { get; }
    }
}
