/*
 * Creates LoadSignWrapper elements from the shared data and, when one is added to a YJKDoc,
 * attaches its loads to panels. For each load it follows the _Next chain from _Start and counts
 * the records it passes. The layer of the record it stops at, together with the sign's _Layer,
 * picks a first panel. A WdBits flag read at that count decides whether every panel on the layer
 * gets the load or only those whose level height is not above the first panel's.
 */
using System;
using System.Collections.Generic;
using RENLATIA.PM.Rich;

namespace RENLATIA.YJK
{
    class LoadSignFactory : CreateElementFactory
    {
        protected override ElementWrapper CreateElement(int nPos, YJKVersion version)
        {
            return new LoadSignWrapper(this._DataList, nPos, version);
        }

        protected override void AddToDocument(YJKDoc doc, ElementWrapper ele)
        {

            LoadSignWrapper owner = ele as LoadSignWrapper;
            // For each load, this finds the first start/end pair with a nonzero length, then gives
            // that load to the panels it selects.
            foreach (LoadPositionWrapper load in owner._Loads)
            {
                double length = 0;
                StartPosWrapper start1 = load._Start;
                EndPosWrapper end1 = start1._End;
                //tips20170318 1因为不知道该移动荷载有没有转过角度，所以尝试用1-nLayerNum
                int nLayerNum = 0;
                while (start1 != null)
                {
                    // This is the plane distance from a start record to its end, so start (0,0)
                    // and end (3,4) give 5, which ends the walk with nLayerNum at 0.
                    length = Math.Sqrt(Math.Pow((end1.X - start1.X), 2) + Math.Pow((end1.Y - start1.Y), 2));
                    if (length > 0)
                        break;
                    start1 = start1._Next;
                    if (start1 != null)
                        end1 = start1._End;
                    // Counts the zero-length records passed, so WdBits below is read at this count
                    // plus one.
                    nLayerNum++;
                }
                if (start1 == null)
                    continue;

                YJGLayer layer = start1.Parent as YJGLayer;

                // List.Find returns null when no panel matches, and then no panel gets the load,
                // although the load's first start record still does.
                YJGPanel panel0 = doc.Vector.YJGPanels.Find(p => p._Layer == owner._Layer && p._Room == layer);

                List<YJGPanel> panels = new List<YJGPanel>();
                if (doc.Gi.WdBits[nLayerNum + 1] != 0)
                {
                    if (panel0 != null)
                        panels.AddRange(doc.Vector.YJGPanels.FindAll(p => p.GetLevelSurfHeights() <= panel0.GetLevelSurfHeights() && p._Layer == panel0._Layer));
                }
                else
                {
                    if (panel0 != null)
                        panels.AddRange(doc.Vector.YJGPanels.FindAll(p => p._Layer == panel0._Layer));
                }
                panels.ForEach(p =>
                {
                    // Only the current load is added to each chosen panel.
                    p.移动荷载信息.Add(load);
                });
                //移动荷载只添加第1个点

                load._Start._Loads.Add(load);

            }
        }
    }
}
