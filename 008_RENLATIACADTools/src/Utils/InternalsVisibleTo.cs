using System.Runtime.CompilerServices;

// The tests read a drawing through the pick helpers, which are internal to this part.
[assembly: InternalsVisibleTo("RENLATIA.CADTools.Tests")]
