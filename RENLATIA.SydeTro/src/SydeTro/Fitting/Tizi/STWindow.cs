/*
 * Derives from STFitting rather than STTiziBase, so it carries none of the Tizi identifiers, grid
 * or collision fields.
 */
using System.ComponentModel;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Material;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.SydeTro.Fitting.Tizi
{
    /// <summary>
    /// Window fitting, category 窗.
    /// </summary>
    public class STWindow : STFitting
    {
        public override Category Category
        {
            get { return Category.Window; }
        }
    }
}
