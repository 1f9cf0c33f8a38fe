namespace RENLATIA.SydeTro.Framework
{
    /// <summary>
    /// A component of a document, found in the document's Components.
    /// </summary>
    public interface IComponent : IElement
    {
    }
}
