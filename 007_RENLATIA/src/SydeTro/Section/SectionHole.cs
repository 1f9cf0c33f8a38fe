using Common;
using System;
using RENLATIA.Common.SydeTro;
using RENLATIA.XcExtension;
using RENLATIA.XcGeometry.Utils;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// Every derived hole section is tagged with the Hole category here. Subclasses supply the
    /// shape.
    /// </summary>
    [CategoryAt(Category.Hole)]
    [Serializable]
    public abstract class SectionHole : SectionBase
    {
    }
}
