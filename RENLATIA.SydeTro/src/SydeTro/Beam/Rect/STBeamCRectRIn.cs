using System;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Rebar.Outline;

namespace RENLATIA.SydeTro.Beam.Rect
{
    /// <summary>
    /// Rebar design input of the rectangular concrete beam.
    /// </summary>
    [Serializable]
    public class STBeamCRectRIn : RENLATIA.SydeTro.Beam.BeamRInput
    {
        /// <summary>支座负筋(左)</summary>
        public OLayerCollection TopL { get; set; }
        /// <summary>跨中底筋(左)</summary>
        public OLayerCollection BotL { get; set; }
        /// <summary>跨中底筋(右)</summary>
        public OLayerCollection BotR { get; set; }
        /// <summary>面筋:始端、末端</summary>
        public OLayerCollection TopStart { get; set; }
        public OLayerCollection TopEnd { get; set; }
        /// <summary>底筋</summary>
        public OLayerCollection Bot { get; set; }
        /// <summary>通长筋:顶部、底部(左)</summary>
        public OLayerCollection TopLOLong { get; set; }
        public OLayerCollection BotLOLong { get; set; }

        /// <summary>裂缝宽度(mm)</summary>
        public double TopLWidth { get; set; }
        public double TopRWidth { get; set; }
        public double BotLWidth { get; set; }
        public double BotMWidth { get; set; }
        public double BotRWidth { get; set; }

        /// <summary>
        /// 通长筋由计算动态确定
        /// </summary>
        public bool Dynamic_IsDSprain { get; set; }

        /// <summary>
        /// 选筋方式
        /// </summary>
        public STBeamCRectSelective Selective { get; set; } = new STBeamCRectSelective();
    }

    /// <summary>
    /// How the hoops of a rectangular beam are chosen: by the hooping rules, as anti-sliding
    /// hoops, or else as detailing hoops.
    /// </summary>
    [Serializable]
    public class STBeamCRectSelective
    {
        public bool Hooping { get; set; }
        public bool AntiSliding { get; set; }
    }
}
