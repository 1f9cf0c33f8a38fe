using System.Collections.Generic;
using RENLATIA.SydeTro.Framework;

namespace RENLATIA.XcCore
{
    /// <summary>The documents last saved, one a file path; a document without a path has no entry.</summary>
    public class DocumentCache
    {
        public static DocumentCache Current { get; } = new DocumentCache();

        private readonly Dictionary<string, IDocument> _documents = new Dictionary<string, IDocument>();

        public void PushCache(IDocument doc)
        {
            if (doc.FilePath == null)
                return;
            _documents[doc.FilePath] = doc;
        }

    }
}
