/*
 * Links each line of every key layer in a YJKOutLine to a geometry in the document. For each
 * ProtoModelLine it takes the first PanelLineBase, and then the first StructureLine, whose end
 * points match the line's in either direction. A StructureLine match replaces a PanelLineBase
 * match, and if neither matches, RelationLine is left as it was.
 */
using System.Collections.Generic;
using System.Linq;

using RENLATIA.XcCore;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro;
using RENLATIA.SydeTro.Component;

namespace RENLATIA.YJK
{
    class MatchModel
    {
        public void Match(Dictionary<int, LayerRelation> layerRs, YJKOutLine outLine, IDocument document)
        {
            foreach (ProtoModelLayer layer in outLine.KeyLayers.Values)
            {
                foreach (ProtoModelLine line in layer.Lines)
                {
                    var panelLineBases = document.Geometries<PanelLineBase>();
                    // Distances are multiplied by 1000 before the comparison, so a gap of 0.0005
                    // counts as 0.5 against App.Curve_Precision.
                    var panelLineBase = panelLineBases.FirstOrDefault(fe => (((fe.Start - line.Start).GetLength() * 1000 < App.Curve_Precision && (fe.End - line.End).GetLength() * 1000 < App.Curve_Precision) || ((fe.Start - line.End).GetLength() * 1000 < App.Curve_Precision && (fe.End - line.Start).GetLength() * 1000 < App.Curve_Precision)));
                    if (panelLineBase != null)
                        line.RelationLine = panelLineBase;

                    var slines = document.Geometries<StructureLine>();
                    var sline = slines.FirstOrDefault(fe => (((fe.Start - line.Start).GetLength() * 1000 < App.Curve_Precision && (fe.End - line.End).GetLength() * 1000 < App.Curve_Precision)
                        || ((fe.Start - line.End).GetLength() * 1000 < App.Curve_Precision && (fe.End - line.Start).GetLength() * 1000 < App.Curve_Precision)));

                    if (sline != null)
                    {
                        line.RelationLine = sline;
                    }
                   
                }
            }
        }
    }
}
