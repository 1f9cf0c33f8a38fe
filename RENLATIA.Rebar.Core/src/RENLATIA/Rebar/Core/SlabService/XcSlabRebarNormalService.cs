/*
 * Lays bottom and top two-way slab bars inside the slab's model bounding box, a cover in from
 * every side. GetRebarDatas fixes the cover and calls AddLayer once per face, with the face
 * elevation and the direction into the slab. A bar text without a spacing leaves that direction
 * out.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model.Slab;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.Rebar.Core.SlabService
{
    /// <summary>
    /// 板的上部、下部双向钢筋：按板的钢筋文字（XcUISlabInfo 的 DownXRebar、DownYRebar、UpXRebar、UpYRebar），
    /// 在板的外框内布置，X 向钢筋在外、Y 向钢筋在内，四边留保护层
    /// </summary>
    public class XcSlabRebarNormalService
    {
        /// <summary>
        /// 板的保护层厚度（毫米），板的数据未给出时所用（与楼板模型 XcSlab 的缺省值相同）
        /// </summary>
        public const int DefaultCover = 25;

        /// <summary>
        /// 板的钢筋名称
        /// </summary>
        public const string DownXName = "底部X方向钢筋", DownYName = "底部Y方向钢筋", UpXName = "顶部X方向钢筋", UpYName = "顶部Y方向钢筋";

        private readonly XcBaseSlab _slab;

        /// <summary>
        /// 为给出的板布筋
        /// </summary>
        public XcSlabRebarNormalService(XcBaseSlab slab)
        {
            _slab = slab;
        }

        /// <summary>
        /// 板的钢筋数据：下部 X、Y 向与上部 X、Y 向钢筋（没有文字的一层不布置）
        /// </summary>
        public List<XcBaseRebarData> GetRebarDatas()
        {
            var result = new List<XcBaseRebarData>();
            BoundingBoxXYZ box = _slab.Value?.get_BoundingBox(null);
            if (box == null || _slab.XcUISlabInfo == null)
            {
                return result;
            }
            // A cover of 0 or less falls back to 25 mm.
            double cover = (_slab.XcUISlabInfo.Cover > 0 ? _slab.XcUISlabInfo.Cover : DefaultCover).MmToFeet();
            AddLayer(result, box, cover, _slab.XcUISlabInfo.DownXRebar, _slab.XcUISlabInfo.DownYRebar, DownXName, DownYName, box.Min.Z + cover, 1);
            // The top layer starts a cover below the box top and builds downward, so X bars stay
            // outermost on both faces.
            AddLayer(result, box, cover, _slab.XcUISlabInfo.UpXRebar, _slab.XcUISlabInfo.UpYRebar, UpXName, UpYName, box.Max.Z - cover, -1);
            return result;
        }

        /// <summary>
        /// 一层双向钢筋：X 向钢筋的外皮在标高 face，Y 向钢筋紧贴其内侧；inward 为由 face 向板内的方向（1 向上，-1 向下）
        /// </summary>
        private void AddLayer(List<XcBaseRebarData> result, BoundingBoxXYZ box, double cover, string xText, string yText, string xName, string yName,
            double face, int inward)
        {
            RalvoZaGeo xBar = XcRebarDataUtilitys.GetSpacedRebarGeo(xText), yBar = XcRebarDataUtilitys.GetSpacedRebarGeo(yText);
            // Without X bars this is 0, and the Y bars then sit right at the face.
            double xDiameter = (xBar?.Diameter ?? 0).MmToFeet();
            XYZ min = box.Min + new XYZ(cover, cover, 0), max = box.Max - new XYZ(cover, cover, 0);
            if (xBar != null)
            {
                // Example with cover 25 mm, X bar 10 mm and Y bar 8 mm: bottom X centres sit 30 mm
                // above the box bottom and Y centres 25 + 10 + 4 = 39 mm.
                double z = face + inward * xDiameter / 2;
                // X bars run along X and repeat along Y across the covered depth; the Y bars below
                // swap the two directions.
                result.Add(XcRebarDataUtilitys.CreateSpacedBars(xName, xBar, _slab.Id, new XYZ(min.X, min.Y, z), new XYZ(max.X, min.Y, z),
                    XYZ.BasisY, max.Y - min.Y));
            }
            if (yBar != null)
            {
                double z = face + inward * (xDiameter + yBar.Diameter.MmToFeet() / 2);
                result.Add(XcRebarDataUtilitys.CreateSpacedBars(yName, yBar, _slab.Id, new XYZ(min.X, min.Y, z), new XYZ(min.X, max.Y, z),
                    XYZ.BasisX, max.X - min.X));
            }
        }
    }
}
