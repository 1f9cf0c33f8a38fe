/*
 * Holds one direction's slab rebar setting; the overhanging-slab dialog writes -1 to both lengths
 * when HasHook is false.
 */
namespace RENLATIA.Rebar.UI.View.Slab
{
    public class StretchOutSlabModel
    {
        public string RebarMessage { get; set; }
        public bool HasHook { get; set; }
        public double AnchorLength { get; set; }
        public double BendLength { get; set; }

        public StretchOutSlabModel(string rebarMessage, bool hasHook, double anchorLength, double bendLength)
        {
            RebarMessage = rebarMessage;
            HasHook = hasHook;
            AnchorLength = anchorLength;
            BendLength = bendLength;
        }
    }
}
