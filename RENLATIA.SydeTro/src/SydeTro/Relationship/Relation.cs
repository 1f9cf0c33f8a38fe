/*
 * Relation holds one entry of the link table: an SID, the SID at the other end (Tag), a link type,
 * and a set of referenced SIDs. Setting SID recomputes the synchronisation key and raises a change
 * notice, and each change to the reference set raises a notice on Refences. XML serialization
 * writes SID and Type together as one "Data" attribute, and neither serializer saves the reference
 * set. Synchronising up takes the other entry's SID and type and merges in its references, while
 * synchronising down hands this entry's values to the other entry.
 */
using System;
using System.Xml;
using RENLATIA.SydeTro.Framework;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace RENLATIA.SydeTro.Relationship
{
    [Serializable]
    public class Relation : SynchronizeObject
    {
        #region 字段

        private string _sid;

        private string _tag;
        private RefType _type;
        /// <summary>
        /// Excluded from binary serialization, and the Refences property is ignored by XML, so the
        /// set is never saved.
        /// </summary>
        [NonSerialized]
        private HashSet<string> _Refences;

        /// <summary>
        /// Cached result of SynchronizeObjectKey; only the SID setter refreshes it.
        /// </summary>
        private string _key;

        #endregion

        #region 公共属性


        public string Key
        {
            get
            {
                return _key;
            }
        }

        /// <summary>
        /// 标识ID
        /// </summary>
        [XmlAttribute()]
        public string SID
        {
            get
            {
                return _sid;
            }

            set
            {
                // Assigning the current SID again does nothing: no key recompute and no notice.
                if (_sid != value)
                {
                    _sid = value;
                    // The key is built from SID, so it must be computed after _sid is assigned.
                    _key = this.SynchronizeObjectKey();
                    SIDChanged(value);
                }
            }
        }

        [XmlAttribute()]
        public string Tag
        {
            get
            {
                return _tag;
            }

            set
            {
                _tag = value;
            }
        }
        [XmlAttribute()]
        public RefType Type
        {
            get
            {
                return _type;
            }

            set
            {
                _type = value;
            }
        }


        /// <summary>
        /// 双向索引引用
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        public HashSet<string> Refences
        {
            get
            {
                return _Refences;
            }
        }

        #endregion

        #region 隐藏属性
        /// <summary>
        /// SID转字符串，束节点序列化需要可读
        /// 处理节点名称以AGT开头外，字母不能开头的情况。AGT2017_WallHook_Line1500_Anchor00000J_0_2
        /// </summary>
        [XmlAttribute("Data")]
        public string __DataForSerialization
        {
            get { return SID + "_" + Type.ToString(); }
            set
            {
                // A blank value leaves SID and Type as they are.
                if (string.IsNullOrWhiteSpace(value))
                { return; }
                var strs = value.Split('_');
                if (strs.Length < 2)
                { throw new NotSupportedException(); }
                // Only the last underscore separates the type, so an SID may itself contain
                // underscores: "X_Y_T" gives SID "X_Y" and the type named T, and Enum.Parse throws
                // when T names no type.
                SID = string.Join("_", strs, 0, strs.Length - 1);
                Type = (RefType)Enum.Parse(typeof(RefType), strs[strs.Length - 1]);
            }
        }
        #endregion

        /// <summary>
        /// The SID at the other end of the link.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        public string RSID
        {
            get { return _tag; }
        }

        /// <summary>
        /// The same link seen from its other end.
        /// </summary>
        public Relation Reverse()
        {
            // Only the two ends and the type are swapped; the reverse starts with an empty
            // reference set.
            return new Relation { SID = _tag, Tag = _sid, Type = _type };
        }

        private void SIDChanged(string sid)
        {
            OnPropertyChanged(nameof(SID));
        }

        private void DataChanged()
        {
            OnPropertyChanged(nameof(Refences));
        }

        #region 构造方法

        public void Add(IEnumerable<string> sids)
        {
            if (sids == null)
            {
                return;
            }

            foreach (var sid in sids)
            {
                // HashSet.Add returns false for a duplicate, so only newly added SIDs raise a
                // notice, one notice per SID.
                if (_Refences.Add(sid))
                {
                    DataChanged();
                }
            }
        }

        public void Add(string sid)
        {
            Add(new[] { sid });
        }

        /// <summary>
        /// An absent SID gives false and raises no notice.
        /// </summary>
        public bool Remove(string sid)
        {
            if (!_Refences.Remove(sid))
                return false;
            DataChanged();
            return true;
        }

        public Relation()
        {
            _Refences = new HashSet<string>();
        }

        internal Relation(IEnumerable<string> p_obj)
            : this()
        {
            Add(p_obj);
        }

        #endregion

        #region 公共方法


        public void UpdateChanged()
        {
            DataChanged();
        }

        #endregion

        #region 保护方法
        protected override string SynchronizeObjectKey()
        {
            return RENLATIA.SydeTro.Method.Relationship.RelationManager.GetKey(SID, GetType());
        }

        protected override bool OnSynchronizing(RENLATIA.SydeTro.Framework.SynchronizeObject obj, RENLATIA.SydeTro.Framework.SynchronizeObject.SyncMode mode)
        {
            var p_obj = (Relation)obj;
            switch (mode)
            {
                case SyncMode.Up:
                    // Fields are written directly rather than through SID, so this raises no
                    // notice and leaves Key unchanged; references are merged, so the entry keeps
                    // its own extras.
                    if (!RENLATIA.SydeTro.Tools.XCToolsSet.IS_Same<Relation>(p_obj, this
                        , () => _sid == p_obj._sid
                        , () => _type == p_obj._type
                        , () => _Refences.IsSame(p_obj._Refences)
                        ))
                    {
                        _sid = p_obj._sid;
                        _type = p_obj._type;
                        _Refences.UnionWith(p_obj._Refences);
                        // True only when something differed and was taken over.
                        return true;
                    }



                    break;
                case SyncMode.Down:
                    p_obj._sid = _sid;
                    p_obj._type = _type;
                    // The other entry receives this set object itself, not a copy, so later
                    // changes to either show in both.
                    p_obj._Refences = _Refences;
                    break;
                default:
                    break;
            }
            return false;

        }

        #endregion

        #region 对象方法

        public override string ToString()
        {
            // A null reference set prints as empty.
            return string.Format("Key={0}, SID={1}, Tag={2}, Type={3}, Refences={4}", Key, SID, Tag, Type, _Refences == null ? string.Empty : string.Join("|", _Refences));
        }

        #endregion
    }
}
