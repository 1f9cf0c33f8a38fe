/*
 * Adds no data to STFitting; only the category it reports differs from the base fitting.
 */
using System.ComponentModel;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Material;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.SydeTro.Fitting
{
    /// <summary>
    /// Special equipment fitting, category 专用设备.
    /// </summary>
    public class STSpecialityEquipment:STFitting
    {
        public override Category Category
        {
            // The same value for every instance, not read from stored data.
            get { return Category.SpecialityEquipment; }
        }
    }
}
