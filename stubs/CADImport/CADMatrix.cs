// Stand-in of the CAD import library's transform matrix (the library is not served): only what the project calls.
namespace CADImport
{
    /// <summary>A 4x4 transform for row vectors: row 3 holds the translation.</summary>
    public class CADMatrix
    {
        private readonly double[,] m = { { 1, 0, 0, 0 }, { 0, 1, 0, 0 }, { 0, 0, 1, 0 }, { 0, 0, 0, 1 } };

        public double this[int row, int column]
        {
            get { return m[row, column]; }
            set { m[row, column] = value; }
        }
    }
}
