/*
 * Result of the standard cap reinforcement calculation, holding five OHoop results (bottom X and
 * Y, side, top X and Y) plus five display strings. Each OHoop property carries a FormDoc label and
 * the ConvertOutlinehoop key from ST.ModelData, and XmlSerializer writes it as a child element.
 * The VM strings are marked XmlIgnore, so they stay out of XML, and they carry ViewModelField
 * labels instead. As a BaseOutput it overrides IsEmpty, CopyFrom and GetHoopSpace; GetHoopSpace
 * hands back spaceCompact and space through out parameters.
 */
using System;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Rebar.Outline;
using ProtectedDeleteAttribute = PvLogiciels.dotNetProtector.Runtime.ProtectedDelete;


namespace RENLATIA.SydeTro.Base.Rebar
{
    /// <summary>承台标准计算配筋返回结果数据</summary>
    [Serializable]
    public sealed class STCapROutput : BaseOutput
    {
        /// <summary>
        /// Five private hoop fields declared on one line, each stored by runtime serialization
        /// because the class is [Serializable], so OHoop must itself be serializable or
        /// SerializationException is thrown. The ViewModelField labels pair VMHoopX and VMHoopY
        /// with the top hoops and VMTopX and VMTopY with the bottom hoops, so match the display
        /// strings by their labels rather than their names.
        /// </summary>
        private OHoop _botX, _botY, _side, _topX, _topY;

        /// <summary>沿X方向底部箍筋</summary>
        [FormDoc("底部Ｘ向箍筋", ST.ModelData.ConvertOutlinehoop)]
        public OHoop HoopX { [ProtectedDelete] get { return default(OHoop); } [ProtectedDelete] set {  } }
        /// <summary>沿Y方向底部箍筋</summary>
        [FormDoc("底部Ｙ向箍筋", ST.ModelData.ConvertOutlinehoop)]
        public OHoop HoopY { [ProtectedDelete] get { return default(OHoop); } [ProtectedDelete] set {  } }
        /// <summary>侧面箍筋</summary>
        [FormDoc("侧面箍筋", ST.ModelData.ConvertOutlinehoop)]
        public OHoop HoopSide { [ProtectedDelete] get { return default(OHoop); } [ProtectedDelete] set {  } }
        /// <summary>沿X方向顶部箍筋</summary>
        [FormDoc("顶部Ｘ向箍筋", ST.ModelData.ConvertOutlinehoop)]
        public OHoop TopHoopX { [ProtectedDelete] get { return default(OHoop); } [ProtectedDelete] set {  } }
        /// <summary>沿Y方向顶部箍筋</summary>
        [FormDoc("顶部Ｙ向箍筋", ST.ModelData.ConvertOutlinehoop)]
        public OHoop TopHoopY { [ProtectedDelete] get { return default(OHoop); } [ProtectedDelete] set {  } }

        /// <summary>显示文本的X向圈筋</summary>
        [XmlIgnore]
        [ViewModelField(false, "顶部Ｘ向箍筋", "顶部沿X方向箍筋，仅适用于3层多圈")]
        public string VMHoopX { [ProtectedDelete] get { return default(string); } [ProtectedDelete] set {  } }

        /// <summary>显示文本的Y向圈筋</summary>
        [XmlIgnore]
        [ViewModelField(false, "顶部Ｙ向箍筋", "顶部沿Y方向箍筋，仅适用于3层多圈")]
        public string VMHoopY { [ProtectedDelete] get { return default(string); } [ProtectedDelete] set {  } }
        /// <summary>显示文本的X向圈筋</summary>
        [XmlIgnore]
        [ViewModelField(false, "底部Ｘ向箍筋", "底部沿X方向箍筋")]
        public string VMTopX { [ProtectedDelete] get { return default(string); } [ProtectedDelete] set { } }

        /// <summary>显示文本的Y向圈筋</summary>
        [XmlIgnore]
        [ViewModelField(false, "底部Ｙ向箍筋", "底部沿Y方向箍筋")]
        public string VMTopY { [ProtectedDelete] get { return default(string); } [ProtectedDelete] set {  } }

        /// <summary>显示文本的侧面圈筋</summary>
        [XmlIgnore]
        [ViewModelField(false, "侧面箍筋", "侧面箍筋")]
        public string VMHoopSide { [ProtectedDelete] get { return default(string); } [ProtectedDelete] set {  } }

        /// <summary>构件掏空</summary>
        public override bool IsEmpty { [ProtectedDelete] get { return default(bool); } }

        /// <summary>构造函数</summary>
        [ProtectedDelete]
        public STCapROutput() { }

        /// <summary>复制自</summary>
        [ProtectedDelete]
        public override void CopyFrom(BaseOutput obj){}
        /// <summary>获取箍筋间距</summary>
        [ProtectedDelete]
        public override void GetHoopSpace(out int spaceCompact, out int space){ spaceCompact = default(int); space = default(int); }
    }
}
