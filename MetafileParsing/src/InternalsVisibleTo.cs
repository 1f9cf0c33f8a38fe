using System.Runtime.CompilerServices;

// The tests read metafile records through the internal reader classes.
[assembly: InternalsVisibleTo("MetafileParsing.Tests")]
