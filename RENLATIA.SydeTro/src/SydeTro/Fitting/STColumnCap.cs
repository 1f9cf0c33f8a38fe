/*
 * Marks a fitting as a column cap by returning Category.ColumnCap; everything else it has comes
 * from STFitting.
 */
using System.ComponentModel;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Material;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.SydeTro.Fitting
{
    public class STColumnCap : STFitting
    {
        public override Category Category
        {
            get { return Category.ColumnCap; }
        }
    }
}
