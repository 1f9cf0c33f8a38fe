/*
 * Groups hoops into one set: Legs holds the individual hoops, and LegCount and Count are computed
 * on each read from their Legcount and Start values together with Space. Add drops null hoops
 * before they reach Legs, while Remove and Clear pass straight through. Direction and the two
 * spacings are plain stored values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Utils;
namespace RENLATIA.SydeTro.Rebar.Accurate
{
    /// <summary>
    /// 箍筋类型数据类
    /// </summary>
    [Serializable]
    public sealed class AHoopSet : AccurateBase
    {
        /// <summary>
        /// 箍筋的单肢表达
        /// </summary>
        public ControledObservableCollection<AHoop> Legs
        {
            get { return _legs; }
            set { _legs = value; }
        }
        /// <summary>
        /// 箍筋肢数
        /// </summary>
        public int LegCount
        {
            get
            {
                // Sums each hoop's own Legcount and skips null entries, so a set of three AHoop4
                // legs gives 3.
                int count = 0;
                foreach (var v in Legs)
                {
                    if (v != null)
                        count += v.Legcount;
                }
                return count;
            }
        }
        /// <summary>
        /// 箍筋数量
        /// </summary>
        public int Count
        {
            get
            {
                if (_direction == Position.Normal)
                {
                    // This guard comes first because Max and Min throw on an empty sequence and a
                    // zero Space would divide by zero.
                    if (_legs.Count==0 || _space == 0) return 0;
                    // The span of Start values is divided by Space and truncated toward zero.
                    // Starts 0, 500 and 1000 with Space 200 give 1000/200 = 5, and Space 300 gives
                    // 3.33, truncated to 3.
                    return Math.Abs((int)((_legs.Max(x => x.Start) - _legs.Min(x => x.Start)) / _space));
                }
                else 
                {
                    if (_legs.Count == 0 || _space == 0) return 0;
                    // A non-normal direction is counted the same way, from Space.
                    return Math.Abs((int)((_legs.Max(x => x.Start) - _legs.Min(x => x.Start)) / _space));
                }
            }
        }
        /// <summary>
        /// 按索引获得箍筋
        /// </summary>
        /// <param name="index">索引</param>
        public AHoop this[int index]
        {
            get
            {
                // Reads Legs by position; the index is passed to the collection unchecked.
                return Legs[index];
            }
        }
        /// <summary>
        /// 是否有箍筋
        /// </summary>
        public bool HasLeg
        {
            // Also checks for null, since the Legs setter can replace the collection with null.
            get { return _legs != null && _legs.Count > 0; }
        }
        /// <summary>
        /// 密筋间距
        /// </summary>
        public int SpaceCompact
        {
            get { return _spaceCompact; }
            set { _spaceCompact = value; }
        }
        /// <summary>
        /// 箍筋间距
        /// </summary>
        public int Space
        {
            get { return _space; }
            set { _space = value; }
        }
        /// <summary>
        /// 箍筋的方向
        /// </summary>
        public Position Direction
        {
            get { return _direction; }
            set { _direction = value; }
        }
        private ControledObservableCollection<AHoop> _legs = new ControledObservableCollection<AHoop>() { AllowNull = false };
        private int _space;
        private int _spaceCompact;
        private Position _direction=Position.Normal;

        /// <summary>
        /// 添加一个箍筋
        /// </summary>
        /// <param name="hoop"></param>
        public void Add(AHoop hoop)
        {
            // A null hoop is ignored silently instead of reaching Legs.
            if (hoop != null)
                Legs.Add(hoop);
        }

        /// <summary>
        /// 删除箍筋
        /// </summary>
        /// <param name="hoop"></param>
        public void Remove(AHoop hoop)
        {
            Legs.Remove(hoop);
        }

        /// <summary>
        /// 清空箍筋
        /// </summary>
        public void Clear()
        {
            Legs.Clear();
        }
    }
}
