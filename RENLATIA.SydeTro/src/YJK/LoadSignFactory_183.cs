/*
 * Creates LoadSignWrapper elements and attaches each load to panels using its own rule. It walks
 * the start chain until a record whose end equals its start and skips loads that have no such
 * record. That record's layer, together with the sign's _Layer, picks a first panel, and a WdBits
 * flag selects which panels on that panel's layer get the load.
 */
using System.Collections.Generic;

namespace RENLATIA.YJK
{
    class LoadSignFactory_183 : CreateElementFactory
    {
        protected override ElementWrapper CreateElement(int nPos, YJKVersion version)
        {
            return new LoadSignWrapper(this._DataList, nPos, version);
        }

        protected override void AddToDocument(YJKDoc doc, ElementWrapper ele)
        {

            LoadSignWrapper owner = ele as LoadSignWrapper;
            foreach (LoadPositionWrapper load in owner._Loads)
            {
                double dMaxLength = 0;
                int nIndex = 0;
                int nLayerNum = 0;

                StartPosWrapper start1 = load._Start;

                while (start1 != null)
                {
                    // Stops at the first record whose end point equals its start point, whereas
                    // LoadSignFactory stops at the first record with a nonzero length.
                    if (start1.X == start1.XEnd && start1.Y == start1.YEnd)
                    {
                        dMaxLength = start1.X;
                        // This is one more than the number of records passed, so a match on the
                        // first record reads WdBits[1].
                        nIndex = nLayerNum + 1;
                        break;
                    }
                    else
                    {
                        if (dMaxLength > start1.X)
                        {
                            dMaxLength = start1.X;
                        }
                    }
                    start1 = start1._Next;
                    nLayerNum++;
                }
                if (start1 == null)
                    continue;

                YJGLayer layer = start1.Parent as YJGLayer;

                YJGPanel panel0 = doc.Vector.YJGPanels.Find(p => p._Layer == owner._Layer && p._Room == layer);
                List<YJGPanel> panels = new List<YJGPanel>();

                // The meaning of the flag is the reverse of LoadSignFactory: nonzero gives every
                // panel on panel0's layer, and zero gives only those whose level height is not
                // above panel0's.
                if (doc.Gi.WdBits[nIndex] != 0)
                {
                    if (panel0 != null)
                        panels.AddRange(doc.Vector.YJGPanels.FindAll(p => p._Layer == panel0._Layer));
                }
                else
                {
                    if (panel0 != null)
                        panels.AddRange(doc.Vector.YJGPanels.FindAll(p => p.GetLevelSurfHeights() <= panel0.GetLevelSurfHeights() && p._Layer == panel0._Layer));
                }
                panels.ForEach(p =>
                {
                    p.移动荷载信息.Add(load);
                });
                //移动荷载只添加第1个点

                load._Start._Loads.Add(load);
            }
        }
    }
}
