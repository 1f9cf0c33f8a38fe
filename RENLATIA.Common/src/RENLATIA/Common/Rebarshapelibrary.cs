using System;

namespace RENLATIA.Common
{
    /// <summary>
    /// The bar-shape library: ShapeJson is one JSON object keyed by node id (name, coding,
    /// formulas, factors, difficulties).
    /// </summary>
    public class Rebarshapelibrary
    {
        public Guid Id { get; set; }

        public string ShapeJson { get; set; }
    }
}
