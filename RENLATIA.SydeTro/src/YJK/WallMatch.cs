/*
 * Groups a wall outline's bodies and legs by span, and combines or looks up the wall beams and
 * spans that share one span number. LoadWall buckets YJKutLine.WallBodys and YJKutLine.WallLegs
 * into dictionaries keyed by SpanID. WallBeamCombine takes the span at a given index of
 * YJKspanInformation and merges every beam with the same SpanNum into one STBeam through
 * BeamCombine.LongCombine. The remaining helpers look up a span by CalcID, wrap a line in a
 * WallBeam, or return an RcWallBeam's output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using System.Data;
using System.Data.SQLite;
using RENLATIA.YJK;
using RENLATIA.XcCore;
using RENLATIA.SydeTro.Longitudinal;
using RENLATIA.SydeTro;
using RENLATIA.SydeTro.Beam.Rect;

namespace RENLATIA.YJK
{
    class WallMatch : BeamMatch
    {
        RcWall _mYJKutLine;
        public WallMatch(RcWall outLine) : base(outLine)
        {
        }


        public void LoadWall(Dictionary<int, LayerRelation> layerRs, RENLATIA.SydeTro.Framework.IDocument document)
        {
            // GroupBy gives one key per distinct SpanID, so ToDictionary meets no duplicate keys,
            // and each SpanID maps to all of its bodies in their original order.
            var wallBodys = YJKutLine.WallBodys
                                     .GroupBy(a => a.SpanID)
                                     .ToDictionary(group => group.Key, group => group.ToList());
            var wallLegs = YJKutLine.WallLegs
                                    .GroupBy(a => a.SpanID)
                                    .ToDictionary(group => group.Key, group => group.ToList());
        }

        /// <summary>
        /// 墙梁合并函数
        /// </summary>
        /// <param name="i">第几个墙梁</param>
        /// <param name="wallBeams"></param>
        /// <returns></returns>
        RENLATIA.SydeTro.STBeam WallBeamCombine(int i, List<RENLATIA.SydeTro.STBeam> wallBeams)
        {
            // i indexes YJKspanInformation directly, so it must lie inside that list's range.
            LongBase line = YJKspanInformation[i];
            // The query is deferred, so Count and then First or Cast each enumerate wallBeams
            // again.
            var tempwallbeam = wallBeams.Where(p => p.SpanNum == line.SpanNum);
            if (tempwallbeam.Count() > 1)
            {
                RENLATIA.SydeTro.BeamCombine beamCombine = new RENLATIA.SydeTro.BeamCombine();
                var tempLines = tempwallbeam.Cast<RENLATIA.SydeTro.Longitudinal.LongBase>();
                return beamCombine.LongCombine(tempLines);
            }
            else
            {
                // A single match is returned unchanged. With no match, First throws
                // InvalidOperationException, so every span index passed in needs at least one beam
                // carrying its SpanNum.
                return tempwallbeam.First();
            }
        }
        /// <summary>
        /// 墙梁类型函数
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        WallBeam GetWallBeam(RENLATIA.SydeTro.Longitudinal.LongBase line)
        {
            WallBeam rcWallBeam = new WallBeam(line);
            return rcWallBeam;
        }
        WallSpan GetWallSpan(int TolId)
        {
            // Returns null when no span has CalcID equal to TolId, or when the first match is not
            // a WallSpan.
            WallSpan rcWallSpan = this.YJKspanInformation.FirstOrDefault(p => p.CalcID == TolId) as WallSpan;
            return rcWallSpan;
        }

        RENLATIA.SydeTro.Beam.Rect.STBeamCRectROut WallBeamOutput(RcWallBeam rcWallBeam)
        {
            return rcWallBeam.Output;
        }

    }


}
