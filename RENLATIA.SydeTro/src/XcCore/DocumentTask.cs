namespace RENLATIA.XcCore
{
    /// <summary>The names of the tasks a document runs through IDocument.ExecuteTask.</summary>
    public static class DocumentTask
    {
        public static class DocumentDerivation
        {
            /// <summary>Resolves the references of a copy of the document; the document stays as it is.</summary>
            public const string SimulateResolve = "DocumentDerivation.SimulateResolve";

            /// <summary>Resolves the references of the document's own elements.</summary>
            public const string DoResolve = "DocumentDerivation.DoResolve";
        }
    }
}
