namespace RENLATIA.SydeTro.Framework
{
    /// <summary>
    /// A model object of a document (a member or other model), found in the document's
    /// ModelObjects.
    /// </summary>
    public interface IModel : IElement
    {
        /// <summary>
        /// Puts the object into the document's model objects and binds it to the document.
        /// </summary>
        void SetOwner(IDocument doc);
    }
}
