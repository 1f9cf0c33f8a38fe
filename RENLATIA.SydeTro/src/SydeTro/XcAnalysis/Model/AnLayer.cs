/*
 * One storey: its AnStdLayer, Index, Elevation and Height; AnalysisDocumentWithLayer orders layers
 * by Elevation, then Height.
 */
using System;

namespace RENLATIA.SydeTro.XcAnalysis.Model
{
    public class AnLayer : AnObject
    {
        public AnStdLayer StdLayer { get; set; }

        public int Index { get; set; }

        public double Elevation { get; set; }

        public double Height { get; set; }
    }
}
