namespace RENLATIA.SydeTro.Framework
{
    /// <summary>
    /// 文件中的任何对象,不包括 Document 对象本身
    /// </summary>
    public interface IElement
    {
        /// <summary>
        /// Key used to identify the element in hashed lookups.
        /// </summary>
        string HashKey { get; }

        /// <summary>
        /// Identifier of the element in its document.
        /// </summary>
        string SID { get; }

        /// <summary>
        /// Identifier the document's lookup cache keys the element by.
        /// </summary>
        string UniqueId { get; }

        IDocument Document { get; }

        /// <summary>
        /// Called after loading so the element can bind back to its owning document and resolve
        /// references.
        /// </summary>
        void OnDeserialized(IDocument doc);

        /// <summary>
        /// Called before the element leaves the document, giving it a chance to detach related
        /// data.
        /// </summary>
        void OnRemoving();
    }
}
