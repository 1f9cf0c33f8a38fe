/*
 * Copies table rows onto Revit walls through their instance parameters. SetWallRebar runs one
 * transaction over every wall, matches each wall to the first row with the same trimmed wall
 * number, and copies the non-empty rebar cells. SetWallNumByManual works row by row, one
 * transaction per row. It first gives rebar to walls that match both number and thickness, then
 * gives the number and the adjustment values to those walls and to unnumbered walls of the same
 * thickness. The wall list is fetched once, but parameter values are read live, so numbers written
 * for earlier rows change which walls later rows match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using RENLATIA.CADTools.Model;
using RENLATIA.CADTools.Utils;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.CADTools
{
    /// <summary>
    /// 手动墙编号与墙配筋：由表中的行设置墙的“墙编号”、分布筋、拉筋与标高调整
    /// </summary>
    public class XcInitWallRebarByManual
    {
        /// <summary>
        /// Each public method opens its own transaction on this document.
        /// </summary>
        private readonly Document _doc;

        public XcInitWallRebarByManual(Document doc)
        {
            _doc = doc;
        }

        /// <summary>
        /// 墙编号与表中一行相同的墙（仅当前层时还须在该层）取该行的水平分布筋、垂直分布筋与拉筋；空的单元格不改
        /// </summary>
        /// <param name="wallRebarInfoList">表中的行</param>
        /// <param name="isUpdateCurrentLevel">是否仅修改当前层</param>
        /// <param name="currentLevel">当前层</param>
        /// <returns>改过的墙数</returns>
        public int SetWallRebar(List<XcWallRebarInfo> wallRebarInfoList, bool isUpdateCurrentLevel, string currentLevel)
        {
            // Counts every wall that matched a row, even one whose rebar cells were all empty and
            // so got no writes.
            int count = 0;
            using (var transaction = new Transaction(_doc, "手动墙配筋"))
            {
                transaction.Start();
                foreach (var wall in _doc.GetFilterElements<Wall>())
                {
                    // Levels are compared by name, so if two levels share the current name, walls
                    // on both count as current.
                    if (isUpdateCurrentLevel && _doc.GetElement(wall.LevelId)?.Name != currentLevel) continue;
                    var wallNum = wall.LookupParameter("墙编号")?.AsString()?.Trim();
                    // A wall with no number or a blank number never matches. Row numbers are
                    // trimmed too, so a row " Q1 " matches a wall numbered "Q1". If several rows
                    // share a number, only the first is used.
                    var row = wallRebarInfoList.FirstOrDefault(o => !string.IsNullOrEmpty(wallNum) && o.WallNum?.Trim() == wallNum);
                    if (row == null) continue;
                    // If a wall lacks the parameter, the null-conditional skips the write instead
                    // of throwing.
                    if (!string.IsNullOrEmpty(row.HDisRebar)) wall.LookupParameter("水平分布筋")?.Set(row.HDisRebar);
                    if (!string.IsNullOrEmpty(row.VDisRebar)) wall.LookupParameter("垂直分布筋")?.Set(row.VDisRebar);
                    if (!string.IsNullOrEmpty(row.PullBar)) wall.LookupParameter("拉筋")?.Set(row.PullBar);
                    count++;
                }
                // All walls are committed together, so the whole update is a single undo step.
                transaction.Commit();
            }
            return count;
        }

        /// <summary>
        /// 手动墙编号：每行按墙厚（相差不到 0.5 mm）与墙编号找墙（仅当前层时还须在当前层），
        /// 给它们分布筋与拉筋；同厚而无编号的墙（各层）一并取该行的编号与标高调整。每行一个事务
        /// </summary>
        /// <param name="wallRebarInfoList">表中的行</param>
        /// <param name="isUpdateCurrentLevel">是否仅修改当前层</param>
        /// <param name="currentLevel">当前层</param>
        public void SetWallNumByManual(List<XcWallRebarInfo> wallRebarInfoList, bool isUpdateCurrentLevel, string currentLevel)
        {
            // Fetched once for all rows; later rows still see parameter values written by earlier
            // rows.
            List<Wall> walls = _doc.GetFilterElements<Wall>();

            foreach (XcWallRebarInfo wallRebarInfo in wallRebarInfoList)
            {
                // A row whose thickness is blank or not a number is skipped entirely and opens no
                // transaction.
                if (double.TryParse(wallRebarInfo.WallWidth?.Trim(), out double wallWidth))
                {
                    // Unlike SetWallRebar, the number is compared exactly without trimming, so "
                    // Q1" does not match "Q1".
                    List<Wall> matchingWalls = walls.Where(o =>
                                                  {
                                                      // Type thickness is stored in feet and converted to
                                                      // millimetres; for example, about 0.656 ft becomes
                                                      // about 200 mm.
                                                      double typeWidth = XcDoubleEx.FeetToMm(
                                                       o.WallType
                                                        .LookupParameter("厚度").AsDouble());

                                                      // A wall matches when its number is equal and its
                                                      // thickness is within 0.5 mm of the entered value.
                                                      // For example, 200 matches 199.6 to 200.4. In
                                                      // current-storey mode, its level's name must also
                                                      // equal the storey name.
                                                      return (!isUpdateCurrentLevel || _doc.GetElement(o.LevelId)?.Name == currentLevel)
                                                             && o.LookupParameter("墙编号").AsString() == wallRebarInfo.WallNum
                                                             && Math.Abs(typeWidth - wallWidth) < 0.5;
                                                  })
                                           .ToList();

                    using (Transaction tr = new Transaction(_doc, "修改墙体信息"))
                    {
                        tr.Start();

                        // Rebar cells go only to walls that already carry this row's number.
                        foreach (Wall wall in matchingWalls)
                        {
                            if (!string.IsNullOrEmpty(wallRebarInfo.HDisRebar))
                            {
                                wall.LookupParameter("水平分布筋").Set(wallRebarInfo.HDisRebar);
                            }

                            if (!string.IsNullOrEmpty(wallRebarInfo.VDisRebar))
                            {
                                wall.LookupParameter("垂直分布筋").Set(wallRebarInfo.VDisRebar);
                            }
                            if (!string.IsNullOrEmpty(wallRebarInfo.PullBar))
                            {
                                wall.LookupParameter("拉筋").Set(wallRebarInfo.PullBar);
                            }
                        }
                        // Unnumbered walls are taken from every level, even in current-storey
                        // mode; they only need to be within 0.5 mm of the thickness.
                        List<Wall> nullNumWalls = walls.Where(o =>
                                                              {
                                                                  double typeWidth =
                                                                      XcDoubleEx.FeetToMm(o.WallType
                                                                           .LookupParameter("厚度").AsDouble());

                                                                  return string.IsNullOrEmpty(o
                                                                                              .LookupParameter("墙编号")
                                                                                              .AsString())
                                                                         && Math.Abs(typeWidth - wallWidth) < 0.5;
                                                              })
                                                       .ToList();

                        // This combined set receives the number and the adjustments. Matched walls
                        // already carry the same number, so rewriting it does not change it.
                        List<Wall> wallsWallRebarInfo = matchingWalls.Union(nullNumWalls)
                                                            .Distinct()
                                                            .ToList();


                        foreach (Wall wall in wallsWallRebarInfo)
                        {
                            // With an empty number cell, unnumbered walls stay unnumbered but
                            // still receive the adjustments below.
                            if (!string.IsNullOrEmpty(wallRebarInfo.WallNum))
                            {

                                wall.LookupParameter("墙编号").Set(wallRebarInfo.WallNum);
                            }



                            if (!string.IsNullOrEmpty(wallRebarInfo.KglAdjust))
                            {
                                // This value is written as text without parsing, while the two
                                // elevation adjustments must parse as whole numbers.
                                wall.LookupParameter("不平齐系数").Set(wallRebarInfo.KglAdjust);

                            }

                            // "50" is written as the integer 50. "50.5" or "abc" fails to parse
                            // and leaves the parameter unchanged.
                            if (!string.IsNullOrEmpty(wallRebarInfo.TopAdjust)
                                && int.TryParse(wallRebarInfo.TopAdjust, out int topAdjust))
                            {
                                wall.LookupParameter("顶部标高调整(mm)").Set(topAdjust);
                            }

                            if (!string.IsNullOrEmpty(wallRebarInfo.BottomAdjust)
                                && int.TryParse(wallRebarInfo.BottomAdjust, out int bottomAdjust))
                            {
                                wall.LookupParameter("底部标高调整（mm）")
                                    .Set(bottomAdjust);
                            }

                        }
                        // Each row commits on its own, so each row is a separate undo step. An
                        // exception in a later row leaves earlier rows' changes in place.
                        tr.Commit();

                    }
                }
            }
        }
    }
}
