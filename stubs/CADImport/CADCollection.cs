// Stand-in of the CAD import library's list type (the library is not served): only what the project calls.
using System.Collections.Generic;

namespace CADImport
{
    /// <summary>A list of drawing data.</summary>
    public class CADCollection<T> : List<T>
    {
    }
}
