/*
 * Links each layer relation to a floor found through the support-calculation table of a SlabPub,
 * then numbers the slabs in each layer. LoadSlab clears every relation's Slab list and calls
 * FindFloor for each dictionary entry. FindFloor derives an integer key from the relation's
 * StdCode or from the entry key. It returns a new STFloorC carrying that ID only when
 * tblSupportCal has a row with that ID. SetSlabNum runs NumberBySType per layer. Slabs that share
 * a combine key get one shared number, and the rest are numbered in position order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENLATIA.XcCore;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro;
using RENLATIA.SydeTro.Floor;
using RENLATIA.SydeTro.Rebar;

/// <summary>
/// 楼板类
/// </summary>
namespace RENLATIA.YJK
{


    /// <summary>
    /// 楼板配筋匹配类
    /// </summary>
    public class SlabMatch
    {
        /// <summary>
        /// FindFloor reads this without a null check, so it must be supplied through the SlabPub
        /// constructor before LoadSlab or FindFloor is called.
        /// </summary>
        SlabPub _mSlabPub;

        public SlabMatch()
        {

        }
        public SlabMatch(SlabPub outLine)
        {
            _mSlabPub = outLine;
        }

        public void LoadSlab(Dictionary<int, LayerRelation> layerRs)
        {
            // All lists are reset first, so a layer with no matching floor ends with an empty list
            // rather than earlier contents.
            foreach (var item in layerRs.Values)
            {
                item.Slab = new List<STFloorC>();
            }

            STFloorC floor;

            foreach (var item in layerRs)
            {
                floor = FindFloor(item.Key, item.Value);

                if (floor == null)
                {
                    continue;
                }
                // The floor gets a back-link to its relation; this loop adds at most one floor per
                // layer.
                item.Value.Slab.Add(floor);
                floor.LayerRelation = item.Value;
            }

        }


        public STFloorC FindFloor(int id, LayerRelation Lrs)
        {
            // Splits the decimal key on '0': 1203 gives ["12","3"], so _id[0] is "12"; 123 gives
            // ["123"].
            string[] _id = id.ToString().Split('0');

            string[] sid = Lrs.StdCode.Split('<');
            int fId;
            // When the last '<' piece of StdCode is an integer, the key becomes _id[0] + "0", so
            // id 1203 gives key 120. The two nulls only pad the array so the key sits at index 2.
            if (int.TryParse(sid[sid.Length - 1], out fId))
            {
                sid = new string[] { null, null, _id[0] + "0" };
            }

            int key;
            // Otherwise the third '<' piece must exist and parse, e.g. "a<b<15<c" gives key 15;
            // anything else yields null.
            if (sid.Length < 3 || !int.TryParse(sid[2], out key))
            {
                return null;
            }

            // Takes the first support row whose ID equals the key; a null table or no match
            // returns null.
            SupportCal support = _mSlabPub.tblSupportCal?.FirstOrDefault(a => a.ID == key);
            if (support == null)
            {
                return null;
            }

            // The new floor carries only the support row's ID.
            return new STFloorC() { ID = support.ID };
        }

        /// <summary>
        /// 按层为楼板设定编号。同组的楼板共用一个编号，其余楼板按位置顺序编号。
        /// </summary>
        /// <param name="layerRs"></param>
        public void SetSlabNum(Dictionary<int, LayerRelation> layerRs)
        {
            foreach (var layer in layerRs.Values)
            {
                // Each layer restarts at 1 with layout option 0. Every item gets direction 0, its
                // end point 0 as location, SID as key and its type string. Its combine key comes
                // from ICombinCache, and an item that does not implement it is left ungrouped.
                NumberBySType(new List<STFloor>(layer.Slab), 1, 0,
                                             item => 0,
                                             item => item.GetEndPoint(0),
                                             item => item.SID,
                                             item => (item as ICombinCache)?.CombinToInRebarStorey,
                                             item => item.STType.ToString(), (seg, num) => seg.Index = num);
            }

        }
        private void NumberBySType(List<STFloor> items, int start, int number_config_xy,
                                                    Func<STSegment, int> getNumberDir,
                                                    Func<STSegment, GePoint3d> getNumberLocation,
                                                    Func<STSegment, string> getKey,
                                                    Func<STSegment, string> getCombinToKey,
                                                    Func<STSegment, string> getSType,
                                                    Action<STSegment, int> numberApply)
        {
            // Null items are dropped; each row keeps the key, combine key, the item (N.Item3),
            // type, direction and location.
            List<m<string, string, STFloor, string, int, GePoint3d, int>> ds = items.Where(item => item != null)
                .Select(item => new m<string, string, STFloor, string, int, GePoint3d, int>(getKey.Invoke(item),
                                                                                             getCombinToKey.Invoke(item),
                                                                                             item, getSType.Invoke(item),
                                                                                             getNumberDir.Invoke(item),
                                                                                             getNumberLocation.Invoke(item), 0)).ToList();

            int number = start;

            //给同组的对象分配同一编号
            Dictionary<string, int> combinGroups = new Dictionary<string, int>(ds.Count);
            // Grouped items are numbered first: the first member of each combine key takes the
            // next number. Keys A, B, A with start 1 give 1, 2, 1, and number becomes 3.
            foreach (var d in ds)
            {
                if (string.IsNullOrEmpty(d.KeyCombin))
                {
                    continue;
                }
                int combinNumber;
                if (!combinGroups.TryGetValue(d.KeyCombin, out combinNumber))
                {
                    combinNumber = number;
                    combinGroups[d.KeyCombin] = combinNumber;
                    number++;
                }
                numberApply.Invoke(d.N.Item3, combinNumber);
            }

            //获取剩余没有编号的对象，按位置排序
            IEnumerable<m<string, string, STFloor, string, int, GePoint3d, int>> leftDs = ds.Where(v => string.IsNullOrEmpty(v.KeyCombin));
            // Option 0 orders by rows, top to bottom (Y descending) and then left to right. Any
            // other value orders by columns, left to right and then top down. Direction is
            // compared first in both cases.
            if (number_config_xy == 0)
            {
                leftDs = leftDs.OrderBy(v => v.NumberDir).ThenByDescending(v => v.NumberLocation.Y).ThenBy(v => v.NumberLocation.X).ToList();
            }
            else
            {
                leftDs = leftDs.OrderBy(v => v.NumberDir).ThenBy(v => v.NumberLocation.X).ThenByDescending(v => v.NumberLocation.Y).ToList();
            }

            //重新按照 类型顺序编号
            foreach (var group in leftDs.GroupBy(v => v.STType))
            {
                foreach (var d in group)
                {
                    numberApply.Invoke(d.N.Item3, number);
                    number++;
                }
            }

        }

    }
}
