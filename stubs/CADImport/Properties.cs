// The CAD import library's own renderer code, which the project holds, overrides its painter's internal members.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("MetafileParsing")]
