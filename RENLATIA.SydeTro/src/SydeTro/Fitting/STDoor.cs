/*
 * Marks a fitting as a door through Category.Door and adds nothing else.
 */
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Framework;

namespace RENLATIA.SydeTro.Fitting
{
    public class STDoor:STFitting
    {
        public override Category Category
        {
            get { return Category.Door; }
        }
    }
}
