/*
 * Holds a document's relations between model objects. Each entry is keyed by SID and Type and
 * lists the ids it refers to. Add puts in a relation and, only when it added something, its
 * reverse, so links are kept in both directions. Replace and the Remove overloads drop entries
 * owned by an id and take that id out of other entries' reference lists. Synchronisation always
 * uses one fixed key and applies each relation to the matching relation in the target table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.SydeTro.Relationship
{
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [Serializable]
    public sealed class RelationTable : SynchronizeObject
    {
        private bool _saveAdding=false;

        private ControledObservableCollection<Relation> _relations =
            new ControledObservableCollection<Relation>();

        /// <summary>
        /// Maps Relation.Key to its relation. It is filled as relations are added.
        /// </summary>
        readonly Dictionary<string, Relation> _dicKeyToRelation = new Dictionary<string, Relation>();

        /// <summary>
        /// The document the table belongs to; the document's ToString gives its XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public IDocument Document { get; set; }

        /// <summary>
        /// A document holds one relation table, so every table synchronises under the same key.
        /// </summary>
        internal string KeyForSynchronize
        {
            get { return nameof(RelationTable); }
        }

        public ControledObservableCollection<Relation> Relations
        {
            get { return _relations; }
            set { _relations = value; }
        }

        /// <summary>
        /// Looks for an entry with the same Type and SID. If none exists, the relation itself is
        /// appended. If one exists but lacks the RSID, that RSID joins its references. For example,
        /// adding A→B and then A→C of one type leaves one A entry that refers to B and C. A repeat
        /// of either returns false.
        /// </summary>
        private bool AddToRelation(IList<Relation> p_lstObj, Relation p_Relation, int s)
        {
            bool b = false;
            var old = p_lstObj.FirstOrDefault(p => p.Type == p_Relation.Type && p.SID == p_Relation.SID);
            if (old == null)
            {
                p_lstObj.Add(p_Relation);
                _dicKeyToRelation[p_Relation.Key] = p_Relation;
                b = true;
                OnPropertyChanged("Relations");
            }
            else if (!old.Refences.Contains(p_Relation.RSID))
            {
                old.Add(p_Relation.RSID);
                _dicKeyToRelation[old.Key] = old;
                b = true;
                OnPropertyChanged("Relations");
            }
            if (b && _saveAdding && this.Document != null)
            {
                var str = this.Document.ToString();
            }
            
            return b;
        }

        public void Add(Relation relation)
        {
            bool added = AddToRelation(_relations, relation, 1);
            // The reverse is added only when the forward step changed something, so re-adding a
            // known link leaves the table unchanged.
            if (added)
                AddToRelation(_relations, relation.Reverse(), 2);
        }

        public void Add(string sid,string rsid, RefType type)
        {
            // Null ids, an unknown type and self-links are ignored. The self-link check compares
            // ordinally.
            if (sid == null || rsid == null || type == RefType.Unknow || string.Equals(sid, rsid))
                return;
            var r = new Relation { SID = sid, Tag = rsid, Type = type };
            bool added = AddToRelation(_relations, r, 1);
            if (added)
                AddToRelation(_relations, r.Reverse(), 2);
        }
        
        public void Replace(Relation relation)
        {
            if (relation == null)
                return;

            // i advances only when nothing was removed at i, because RemoveAt shifts the next
            // relation into that slot.
            for(int i=0;i<_relations.Count;)
            {
                var rel = _relations[i];
                if (rel.Type != relation.Type)
                {
                    ++i;
                    continue;
                }

                if(rel.SID == relation.SID)
                {
                    _relations.RemoveAt(i);
                    continue;
                }
                // Walks the references backwards so that removing one does not skip the one after
                // it.
                for (int j=rel.Refences.Count - 1; j>=0; --j)
                {
                    var r= rel.Refences.ElementAt(j);
                    if(r == relation.SID)
                    {
                        rel.Refences.Remove(r);
                    }
                }
                ++i;
            }
            // With the old links gone, Add puts in the new relation and its reverse.
            Add(relation);
        }

        public bool Remove(string sid)
        {
            bool bret = false;
            // The loop runs backwards so RemoveAt does not shift relations that have not been
            // visited yet. An entry can be left with an empty reference list.
            for (int i = _relations.Count - 1; i >= 0; --i)
            {
                var r = _relations[i];
                if (r.SID == sid)
                {
                    _relations.RemoveAt(i);
                    OnPropertyChanged("Relations");
                    bret = true;
                }
                else if (r.Refences.Contains(sid))
                {
                    r.Remove(sid);
                    bret = true;
                    OnPropertyChanged("Relations");
                }
            }
            return bret;
        }
        public bool Remove(string sid, RefType type)
        {
            bool bret = false;
            // Like Remove(sid), but both the owned entries and the reference removals are limited
            // to one type.
            for (int i = _relations.Count - 1; i >= 0; --i)
            {
                var r = _relations[i];
                if (r.SID == sid && r.Type == type)
                {
                    _relations.RemoveAt(i);
                    OnPropertyChanged("Relations");
                    bret = true;
                }
                else if (r.Refences.Contains(sid) && r.Type == type)
                {
                    r.Remove(sid);
                    bret = true;
                    OnPropertyChanged("Relations");
                }
            }
            return bret;
        }
        public bool Remove(string sid, string rsid, RefType type)
        {
            bool bret = false;
            // Removes the link in both directions, matching each direction by SID, Tag and type.
            for (int i = _relations.Count - 1; i >= 0; --i)
            {
                var r = _relations[i];
                if (r.SID == sid && r.Tag == rsid && r.Type == type)
                {
                    _relations.RemoveAt(i);
                    OnPropertyChanged("Relations");
                    bret = true;
                }
                else if (r.SID == rsid && r.Tag == sid && r.Type == type)
                {
                    _relations.RemoveAt(i);
                    bret = true;
                }
            }
            return bret;
        }
        public void Clear()
        {
            _relations.Clear();
        }

        /// <summary>
        /// Returns the first entry whose SID matches ordinally and whose type matches, or null when
        /// there is none.
        /// </summary>
        public Relation GetRelation(string sid, RefType type)
        {
            foreach (var relation in this._relations)
            {
                if (string.Equals(sid, relation.SID) && type == relation.Type)
                {
                    return relation;
                }
            }
            return null;
        }

        public Relation[] GetRelations(STModelObject obj)
        {
            // Returns copies with their own reference lists, so editing the result does not change
            // the table.
            return this._relations.Where(r => r.SID == obj.SID).Select(p =>
            {
                var relation = new Relation { SID = obj.SID, Tag = p.Tag, Type = p.Type };
                foreach (var reference in p.Refences)
                    relation.Refences.Add(reference);
                return relation;
            }).ToArray();
        }

        public void Merger(RelationTable other)
        {
            var q = other.Relations;
            // The other table's relations go through AddToRelation one by one, without their
            // reverses. New entries are inserted as the other table's own objects, not copies.
            foreach(var t in q)
            {
                this.AddToRelation(this._relations, t, 3);
            }
        }

        protected override string SynchronizeObjectKey()
        {
            return KeyForSynchronize;
        }
        protected override bool OnSynchronizing(SynchronizeObject obj, SyncMode mode)
        {
            // Only another RelationTable can be synchronised, and any other object reports false.
            var table = obj as RelationTable;
            if (null == table)
                return false;
            foreach (var rel in this.Relations)
            {
                table.Relations.TryApplyTo(rel, (p_obj, relation) => p_obj.Synchronize(relation, mode));
            }
            return true;
        }
        [System.Diagnostics.Contracts.Pure]
        internal static string GetKey(string p_obj, RefType type)
        {
            // Joins the id and the numeric type with a null character. For example, id "A" with
            // type value 2 gives "A", a null character, then "2".
            return p_obj + "\0" +(int)type;
        }
        static string GetKey(Relation p_obj)
        {
            return p_obj.Key;
        }

        [System.Diagnostics.Contracts.Pure]
        public override string ToString()
        {
            // Always "RRelationTable", because the key is the fixed class name.
            return "R" + this.KeyForSynchronize;
        }
    }
}
