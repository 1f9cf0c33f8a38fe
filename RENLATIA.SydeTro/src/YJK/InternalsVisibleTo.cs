using System.Runtime.CompilerServices;

// The tests read the YJK records through the internal reader classes.
[assembly: InternalsVisibleTo("RENLATIA.SydeTro.Tests")]
