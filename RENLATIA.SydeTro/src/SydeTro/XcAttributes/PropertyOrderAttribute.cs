/*
 * An attribute holding an integer order, fixed by its constructor.
 */
using System;

namespace RENLATIA.SydeTro.XcAttributes
{
    public class PropertyOrderAttribute : Attribute
    {
        public int Order { get; private set; }
        public PropertyOrderAttribute(int order)
        {
            Order = order;
        }
    }
}
