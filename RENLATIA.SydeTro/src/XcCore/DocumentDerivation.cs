using System;
using System.Collections.Generic;
using System.Linq;
using RENLATIA.SydeTro;
using RENLATIA.SydeTro.Framework;

namespace RENLATIA.XcCore
{
    /// <summary>
    /// Binds the elements of a document back to it, so each resolves its references (sections,
    /// parts, group members) against that document.
    /// </summary>
    public static class DocumentDerivation
    {
        /// <summary>Resolves a copy of the document (written and read back) and hands the copy on.</summary>
        public static void Simulation(IDocument doc, Action<object> onCompleted)
        {
            IDocument copy = DocumentTranslator.Import(DocumentTranslator.Export(doc), doc.FilePath);
            onCompleted?.Invoke(copy);
        }

        /// <summary>Resolves the document itself and hands it on.</summary>
        public static void DoResolve(IDocument doc, Action<object> onCompleted)
        {
            Resolve(doc);
            onCompleted?.Invoke(doc);
        }

        /// <summary>
        /// Every element takes the document as its owner; then each object learns the groups whose
        /// ids name it.
        /// </summary>
        internal static void Resolve(IDocument doc)
        {
            doc.Relationship.Document = doc;
            IEnumerable<IElement> elements = doc.Materials.Cast<IElement>()
                .Concat(doc.Sections).Concat(doc.Levels).Concat(doc.Storeys).Concat(doc.Loads)
                .Concat(doc.ModelObjects).Concat(doc.Components).Concat(doc.Groups).Concat(doc.Plots);
            foreach (IElement element in elements.Where(e => e != null).ToList())
            {
                element.OnDeserialized(doc);
            }
            foreach (STGroup group in doc.Groups.Where(g => g != null))
            {
                group.UpdateItems();
                foreach (STObject item in group.Items)
                {
                    if (!item.ControledGroups.Contains(group))
                        item.ControledGroups.Add(group);
                }
            }
        }
    }
}
