/*
 * Gathers the rebar groups of one component together with the ids that name its result file. One
 * constructor records an error message and leaves the group list unset; the other copies the
 * groups and sums their weight once. Add and AddRange append and then re-sort by Index, and
 * IsIdentical compares two infos group by group, in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace RENLATIA.SydeTro.Rebar.R3D
{
    /// <summary>
    /// 钢筋信息
    /// </summary>
    public class RRebarInfo
    {
        /// <summary>
        /// Stays null when the message constructor or the parameterless one is used, so
        /// IsIdentical, Add and AddRange then throw NullReferenceException.
        /// </summary>
        private List<RRebarGroup> _Groups;
        /// <summary>
        /// 文件名
        /// </summary>
        public string Fname
        {
            get
            {
                // The storey id inside the component id is replaced by "Q", so the same component
                // on every storey shares one name: Sid "F2-C1" with Storey "F2" gives Wid +
                // "_Q-C1_" + Stype + "_" + Sname. A null Storey throws ArgumentNullException, and
                // an empty one throws ArgumentException.
                var genericSid = this.Sid.Replace(Storey, "Q");
                return Wid + "_" + genericSid + "_" + Stype + "_" + Sname;
            }
        }
        /// <summary>
        /// 工程Id
        /// </summary>
        public string Wid { get; set; }
        /// <summary>
        /// 构件Id
        /// </summary>
        public string Sid { get; set; }
        /// <summary>
        /// 构件名称
        /// </summary>
        public string Sname { get; set; }
        /// <summary>
        /// 构件类型
        /// </summary>
        public string Stype { get; set; }
        /// <summary>
        /// 层Id
        /// </summary>
        public string Storey { get; set; }
        /// <summary>
        /// 构件配筋
        /// </summary>
        public IEnumerable<RRebarGroup> Groups { get => _Groups; set => _Groups = new List<RRebarGroup>(value); }

        /// <summary>
        /// 总质量
        /// </summary>
        [XmlIgnore]
        public double Weight { get; private set; }
        /// <summary>
        /// 是否有错误
        /// </summary>
        public bool IsError { get; set; }
        /// <summary>
        /// 错误信息
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// 构造一个钢筋信息
        /// </summary>
        public RRebarInfo() { }
        public RRebarInfo(string wid, string sid, string sname, string stype, string storey, string message)
        {
            Wid = wid;
            Sid = sid;
            Sname = sname;
            Stype = stype;
            Storey = storey;
            this.Message = message;
        }
        public RRebarInfo(string wid, string sid, string sname, string stype, string storey, IList<RRebarGroup> groups)
        {
            Wid = wid;
            Sid = sid;
            Sname = sname;
            Stype = stype;
            Storey = storey;
            // Groups copies the sequence into a new list, so later changes to the caller's list
            // are not seen; a null list throws ArgumentNullException.
            this.Groups = groups;
            // Init must follow, because Weight is computed only there.
            Init();
        }
        /// <summary>
        /// 检测配筋相同
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public bool IsIdentical(RRebarInfo info)
        {
            // Order matters: groups are paired by position, so equal groups in a different order
            // count as different.
            if (this._Groups.Count != info._Groups.Count) return false;
            for (int i = 0; i < this._Groups.Count; i++)
            {
                if (!this._Groups[i].IsIdentical(info._Groups[i]))
                    return false;
            }
            return true;
        }
        /// <summary>
        /// 初始化信息
        /// </summary>
        void Init()
        {
            // Weight is the sum of WeightT over the groups at construction; Add and AddRange do
            // not update it.
            this.Weight = _Groups.Sum(GetWeight);
        }
        public void Add(RRebarGroup group)
        {
            _Groups.Add(group);
            // The list is re-sorted after each add, ascending by Index; List.Sort is not stable,
            // so groups with equal Index may swap places.
            _Groups.Sort((p_obj1, p_obj2) =>
            {
                return p_obj1.Index - p_obj2.Index;
            });
        }
        public void AddRange(IEnumerable<RRebarGroup> groups)
        {
            var gs = _Groups;
            gs.AddRange(groups);
            gs.Sort((p_obj1, p_obj2) =>
            {
                return p_obj1.Index - p_obj2.Index;
            });
        }
        static double GetWeight(RRebarGroup p_obj) => p_obj.WeightT;
    }
}
