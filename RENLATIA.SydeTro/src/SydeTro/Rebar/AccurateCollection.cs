/*
 * Holds a ControledObservableCollection of AccurateBase items together with two double ratios,
 * VolumRatio and LRatio, that are set from outside. It exposes typed queries over those items:
 * hoop sets, hoops, sleeves, and straight parts filtered by position, by segment and location, or
 * by position and layer. The class joins the SynchronizeObject scheme through its OnSynchronizing
 * override. A PropertyChanged-shaped handler answers any change by updating this object's
 * timestamp. ExpandableObjectConverter lets property grids expand the object.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

using RENLATIA.SydeTro.Utils;
using RENLATIA.SydeTro.Rebar.Accurate;

using RENLATIA.SydeTro.Beam;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Specialized;

namespace RENLATIA.SydeTro.Rebar
{
    /// <summary>
    /// 精确配筋项的集合
    /// </summary> 
    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class AccurateCollection : SynchronizeObject
    {
        #region Filed
        /// <summary>
        /// Backing store for Items. The ControledObservableCollection type passes add, replace,
        /// remove and clear through veto hooks, then raises Count and ItemChanged notifications.
        /// </summary>
        private ControledObservableCollection<AccurateBase> _items;
        #endregion Filed
        #region Method
		/// <summary>拿取箍筋集合</summary>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public IList<AHoopSet> GetHoopsets()
        {
            throw new System.ApplicationException();
        }
		/// <summary>拿取箍筋集合中的各个箍筋</summary>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public IList<AHoop> GetHoops()
        {
            throw new System.ApplicationException();
        }
		/// <summary>拿取套筒集合</summary>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public IList<ASleeve> GetSleeves()
        {
            throw new System.ApplicationException();
        }

        #region PartStraight
		/// <summary>拿取位置枚举的直线钢筋集合</summary>
		/// <param name="pos"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<APartStraight> GetRebarPartOfStraights(Position pos = Position.Unknow)
        {
            throw new System.ApplicationException();
        }
        
		/// <summary>拿取指定段和位置枚举的（直线钢筋）集合</summary>
		/// <param name="sseg"></param>
		/// <param name="location"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<APartStraight> GetRebarPartOfStraights(ISegmentNeedRebar sseg, Location location = Location.All)
        {
            throw new System.ApplicationException();
        }
        /// <summary>拿取指定段落及层数的直钢筋集</summary>
        /// <param name="pos"></param>
        /// <param name="layer"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<APartStraight> GetRebarPartOfStraights(Position pos, int layer)
        {
            throw new System.ApplicationException();
        }
        #endregion PartStraight

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool OnSynchronizing(SynchronizeObject obj, SyncMode mode)
        {
            throw new System.ApplicationException();
        }

        /// <summary>
        /// Has the PropertyChangedEventHandler shape, so it can be attached to any PropertyChanged
        /// event. It ignores sender and the property name, so every change, whatever it is, leads
        /// to exactly one TimeStampUpdate call.
        /// </summary>
        private void TimeStampUpdates(object sender,PropertyChangedEventArgs e)
        {
            TimeStampUpdate();
        } 

        /// <summary>使用xml序列化的办法复制当前的内存数据</summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private static AccurateBase CloneFromXMLSerialize(AccurateBase item)
        {
            return MySerializer.CloneFromXMLSerialize(item);
        }
        #endregion Method 
        #region Properties
        /// <summary>
        /// 体积配箍率，由配筋计算给出
        /// </summary>
        public double VolumRatio { get; set; }

        /// <summary>
        /// 纵筋配筋率，由配筋计算给出
        /// </summary>
        public double LRatio { get; set; }

        /// <summary>当前的配筋项集合</summary>
        public ControledObservableCollection<AccurateBase> Items
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { throw new System.ApplicationException(); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { throw new System.ApplicationException(); }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AccurateCollection()
        {
            throw new System.ApplicationException();
        }
        #endregion Properties
    }
}
