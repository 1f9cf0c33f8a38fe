/*
 * Marks a fitting as a curtain grid line by returning Category.CurtainGridLine and adds nothing
 * else to STFitting.
 */
using System.ComponentModel;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Framework;

namespace RENLATIA.SydeTro.Fitting
{
    public class STCurtainGridLine:STFitting
    {
        public override Category Category
        {
            get { return Category.CurtainGridLine; }
        }
    }
}
