using System.Runtime.CompilerServices;

// The tests read a drawing through the pick helpers, which are internal to this part.
[assembly: InternalsVisibleTo("RENLATIA.CADTools.Tests")]

// The commands of the application pick the drawing and its layers through the same helpers.
[assembly: InternalsVisibleTo("RENLATIA.Rebar.App")]
