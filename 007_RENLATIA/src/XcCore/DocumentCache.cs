using System.Collections.Generic;
using RENLATIA.SydeTro.Framework;

namespace RENLATIA.XcCore
{
    /// <summary>The documents last saved, one a file path.</summary>
    public class DocumentCache
    {
        public static DocumentCache Current { get; } = new DocumentCache();

        private readonly Dictionary<string, IDocument> _documents = new Dictionary<string, IDocument>();

        public void PushCache(IDocument doc)
        {
            _documents[doc.FilePath] = doc;
        }

    }
}
