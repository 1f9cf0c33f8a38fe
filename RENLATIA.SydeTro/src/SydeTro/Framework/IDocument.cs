/*
 * Defines a document's status values and its contract. A document carries an identity, a file
 * path, configuration, a relation table, and observable collections of materials, sections,
 * levels, storeys, model objects, components, loads, plots, groups and extension data. It offers
 * lookup by SID or UID, whole-content replacement, removal, merging and offsetting.
 */
using System;
using System.Collections.Generic;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Load;
using RENLATIA.SydeTro.Material;
using RENLATIA.SydeTro.Relationship;
using RENLATIA.SydeTro.Section;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.SydeTro.Framework
{
    /// <summary>
    /// Common is implicitly zero, so it is the default status.
    /// </summary>
    public enum DocumentStatus
    {
        Common,
        Loading,
        Saving,
        /// <summary>
        /// 编辑中: loaded and open for editing
        /// </summary>
        StatusOfEditting
    }

    public interface IDocument
    {
        int ID { get; }

        string FilePath { get; }

        string Description { get; set; }

        DocumentStatus Status { get; }

        STObject ActiveObject { get; set; }

        ProjectConfig Config { get; set; }

        PluginConfig ConfigOfPlugin { get; }

        RelationTable Relationship { get; }

        ControledObservableCollection<MaterialBase> Materials { get; }

        ControledObservableCollection<SectionBase> Sections { get; }

        ControledObservableCollection<STLevel> Levels { get; }

        ControledObservableCollection<Storey> Storeys { get; }

        ControledObservableCollection<STModelObject> ModelObjects { get; }

        ControledObservableCollection<STComponent> Components { get; }

        ControledObservableCollection<LoadGroup> Loads { get; }

        ControledObservableCollection<STPlot> Plots { get; }

        ControledObservableCollection<object> ExtensionData { get; }

        ControledObservableCollection<STGroup> Groups { get; }

        /// <summary>
        /// Refreshes the document's lookup cache for obj; per IElement, that cache is keyed by
        /// UniqueId.
        /// </summary>
        void UpdateCache(STObject obj);

        /// <summary>
        /// Looks an element up by SID; the flag, true by default, chooses whether finding an
        /// element that is not a T raises an error.
        /// </summary>
        T GetObject<T>(string sid, bool throwIfTypeNotMatch = true) where T : class, IElement;

        /// <summary>
        /// Returns a list because one UID can map to several objects.
        /// </summary>
        IList<T> GetObjectByUID<T>(string uid) where T : STObject;

        [Obsolete("即将删除，请采用 GetObject 方法替代")]
        STSegment GetSegmentBySID(string sid);

        [Obsolete("即将删除，请采用 GetObjectByUID 方法替代")]
        IList<STSegment> GetSegmentByUID(string uniqueId);

        void ForeachSegment(Action<STSegment> doSomething);

        void SetContent(IEnumerable<STObject> objects);

        void RemoveElement(STObject remove);

        /// <summary>
        /// Runs the named task with args; the caller gets the result through onCompleted, not
        /// through a return value.
        /// </summary>
        void ExecuteTask(Action<object> onCompleted, string task, params object[] args);

        void Merger(IDocument other);
        void Offset(GeVector3d offset);
    }
}
