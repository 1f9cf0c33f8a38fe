/*
 * Plain data holder for top and bottom moment results, each with a load case number, an Ast value
 * and a steel value, plus V, T and the related shear results.
 */
namespace RENLATIA.YJK
{
    class BeamRebarInfoAst
    {
        public double TopM { get; set; }
        public int TopLoadCase { get; set; }
        public double TopAst { get; set; }
        public double TopSteel { get; set; }
        public double BottomM { get; set; }
        public int BottomLoadCase { get; set; }
        public double BottomAst { get; set; }
        public double BottomSteel { get; set; }
        public double V { get; set; }
        public double T { get; set; }
        public int VLoadCase { get; set; }
        public double Asv { get; set; }
        public double Ast { get; set; }
        public double Rsv { get; set; }
    }
}
