/*
 * Supplies a list of candidate values through GetValues.
 */
using System.Collections.Generic;

namespace RENLATIA.SydeTro.XcAttributes
{
    public interface IItemsSource
    {
        IList<object> GetValues();
    }
}
