// Stand-in of the CAD import library's layer type (the library is not served): only what the project calls.
namespace CADImport
{
    public class CADLayer : CADPenTableItem
    {
        /// <summary>The colour the layer's entities are drawn in.</summary>
        public System.Drawing.Color Color { get; set; }
    }
}
