/*
 * Helpers for composite sections. One turns outline loops into a steel section sized by their
 * bounding box, and the other passes on a section's own border.
 */
using System.Collections.Generic;
using RENLATIA.SydeTro.Material;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 组合截面的辅助方法
    /// </summary>
    public static class SectionHelper
    {
        /// <summary>
        /// 由轮廓环建立钢部分截面：尺寸取轮廓的外包范围
        /// </summary>
        public static SectionBase CreateSteelSection(SectionBase owner, IList<GePoint3d[]> loops, MaterialType material, int layingMode)
        {
            // The bounds start inverted so that the first point sets both the minimum and the
            // maximum on each axis.
            double minX = double.MaxValue, minY = double.MaxValue, maxX = double.MinValue, maxY = double.MinValue;
            foreach (var loop in loops)
            {
                foreach (var p in loop)
                {
                    if (p.X < minX) minX = p.X;
                    if (p.X > maxX) maxX = p.X;
                    if (p.Y < minY) minY = p.Y;
                    if (p.Y > maxY) maxY = p.Y;
                }
            }
            // Loops spanning (0,0) to (200,400) give a width of 200 and a height of 400. No loops
            // give zero instead of a size built from the start values. The owner's name and
            // specification text are carried over.
            return new SectionFlex
            {
                Name = owner.Name,
                FlexType = XcSectionType.Steel,
                FlexWidth = loops.Count == 0 ? 0 : maxX - minX,
                FlexHeight = loops.Count == 0 ? 0 : maxY - minY,
                FlexSpecification = owner.Specification,
                MaterialType = material,
                IsOrigin = false,
            };
        }

        /// <summary>
        /// 截面的轮廓
        /// </summary>
        public static IList<GePoint3d[]> GetBorder(SectionBase section)
        {
            return section.GetBorder();
        }
    }
}
