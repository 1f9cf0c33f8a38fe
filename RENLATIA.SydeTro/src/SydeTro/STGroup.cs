/*
 * A named group that refers to document objects by their SID strings. Ids is the stored list.
 * Items is built lazily from it on first read, by looking up each SID in the owning document's
 * model objects, components, groups, storeys and levels, in that order. Synchronizing copies the
 * name and replaces the Ids with the source's.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using RENLATIA.SydeTro.Utils;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Rebar;
using Autodesk.Revit.DB;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro
{
    /// <summary>
    /// 组模型
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(STCombin_ROut))]
    [XmlInclude(typeof(STCombin_RIn))]
    public class STGroup : STObject
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public STGroup()
        {
            // The handler is attached to the collection created here. A collection assigned later
            // through the Ids setter does not get it.
            Ids = new ControledObservableCollection<string>();
            Ids.PropertyChanged += (sender, e) => TimeStampUpdate();
        }

        string _name;
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { Set(ref _name, value); }
        }
        ControledObservableCollection<string> _ids;
        /// <summary>
        /// Id引用
        /// </summary>
        public ControledObservableCollection<string> Ids
        {
            get { return _ids; }
            set { Set(ref _ids, value); }
        }
        /// <summary>
        /// 所属结构模型项集合
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        public ControledObservableCollection<STObject> Items
        {
            get
            {
                // _Updated is set before UpdateItems runs because UpdateItems reads Items itself;
                // otherwise the getter would recurse. Items is filled only once, so later changes
                // to Ids reach it only through an explicit UpdateItems call.
                if (_STObjectItems == null)
                    _STObjectItems = new ControledObservableCollection<STObject>();
                if (!_Updated)
                {
                    _Updated = true;
                    UpdateItems();
                }
                return _STObjectItems;
            }
        }
        /// <summary>
        /// Both fields are kept out of serialization and rebuilt on demand by the Items getter.
        /// </summary>
        [NonSerialized]
        bool _Updated;
        [NonSerialized]
        private ControledObservableCollection<STObject> _STObjectItems;

        /// <summary>
        /// A non-STGroup source returns false; any STGroup returns true even if nothing changed.
        /// The STObject override is not called, so SID and the other identifiers are not taken
        /// here.
        /// </summary>
        protected override bool OnSynchronizing(SynchronizeObject obj, SynchronizeObject.SyncMode mode)
        {
            var src = obj as STGroup;
            if (src == null)
                return false;

            Name = src.Name;

            // Each change to Ids fires the constructor's handler, but Synchronize afterwards sets
            // TimeStamp to the source's value anyway.
            Ids.Clear();
            foreach (var item in src.Ids)
            {
                Ids.Add(item);
            }

            return true;
        }
        
        /// <summary>
        /// 更新Items
        /// </summary>
        public void UpdateItems()
        {
            // Found objects go in through Items.UnControlled, in Ids order. SIDs with no match in
            // the document are skipped.
            Items.Clear();
            foreach (var v in Ids)
            {
                // Each lookup scans the document's collections from the start, so the cost grows
                // with the number of Ids times the document size.
                var sv = GetSTObject(p => p.SID == v);
                if (sv != null)
                    Items.UnControlled.Add(sv);
            }
        }

        /// <summary>
        /// The first object of the owning document that matches; null when the group belongs to
        /// no document.
        /// </summary>
        protected STObject GetSTObject(Func<STObject, bool> match)
        {
            // Document is set only when the group is deserialized into a document. Before that,
            // every lookup finds nothing.
            var doc = Document;
            if (doc == null)
                return null;
            // The first match wins, searching the collections in the order listed.
            foreach (var obj in doc.ModelObjects)
                if (match(obj))
                    return obj;
            foreach (var obj in doc.Components)
                if (match(obj))
                    return obj;
            foreach (var obj in doc.Groups)
                if (match(obj))
                    return obj;
            foreach (var obj in doc.Storeys)
                if (match(obj))
                    return obj;
            foreach (var obj in doc.Levels)
                if (match(obj))
                    return obj;
            return null;
        }

        /// <summary>
        /// These overridable hooks allow every add, replace, remove and clear by returning true.
        /// </summary>
        protected virtual bool onItemAdding(IList<STObject> collection, STObject obj, int index)
        {
            return true;
        }

        protected virtual bool onItemReplacing(IList<STObject> collection, STObject newObj, int replaceAt)
        {
            return true;
        }

        protected virtual bool onItemRemoveing(IList<STObject> collection, STObject obj)
        {
            return true;
        }
        protected virtual bool onItemClearing(IList<STObject> collection)
        {
            return true;
        }

        private static string GetGroupName(string s)
        {
            return s;
        }
    }
}
