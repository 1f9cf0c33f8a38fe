/*
 * Adds no data to STFitting; material, section, owner lookup and section name handling all come
 * from the base.
 */
using System.ComponentModel;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Material;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.SydeTro.Fitting
{
    /// <summary>
    /// Generic family fitting, category 常规族.
    /// </summary>
    public class STGeneralFitting : STFitting
    {
        public override Category Category
        {
            // A constant, whatever the section or material holds.
            get { return Category.Common; }
        }
    }
}
