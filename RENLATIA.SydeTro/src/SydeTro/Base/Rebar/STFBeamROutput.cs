using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Rebar.Outline;
using ProtectedDeleteAttribute = PvLogiciels.dotNetProtector.Runtime.ProtectedDelete;


namespace RENLATIA.SydeTro.Base.Rebar
{
    /// <summary>
    /// 连续梁配筋输出参数
    /// </summary>
    public class STFBeamROutput : BaseOutput
    {
        /// <summary>
        /// 梁箍筋
        /// </summary>
        private OHoop _BeamHoop;

        /// <summary>
        /// 梁顶通筋
        /// </summary>
        private OLayerCollection _BeamTop;

        /// <summary>
        /// 边跨梁底通筋
        /// </summary>
        private OLayerCollection _BeamBotStart;

        /// <summary>
        /// 中跨梁底通筋
        /// </summary>
        private OLayerCollection _BeamBotCenter;

        /// <summary>
        /// 边跨梁底筋
        /// </summary>
        private OLayerCollection _BeamBotEnd;

        /// <summary>
        /// 梁侧腰筋
        /// </summary>
        private OLongitudinal _BeamWaist;



        /// <summary>
        /// 梁箍筋
        /// </summary>
        [FormDoc("连续梁横向箍筋", ST.ModelData.ConvertOutlinehoop)]
        public OHoop BeamHoop { [ProtectedDelete] get { return default(OHoop); } [ProtectedDelete] set {  } }

        /// <summary>
        /// 梁顶
        /// </summary>
        [FormDoc("梁顶筋", ST.ModelData.ConvertOutlondb)]
        public OLayerCollection BeamTop { [ProtectedDelete] get { return default(OLayerCollection); } [ProtectedDelete] set {  } }

        /// <summary>
        /// 起始边跨梁底
        /// </summary>
        [FormDoc("起始边跨梁底", ST.ModelData.ConvertOutlondb)]
        public OLayerCollection BeamBotStart { [ProtectedDelete] get { return default(OLayerCollection); } [ProtectedDelete] set {  } }

        /// <summary>
        /// 中间跨梁底
        /// </summary>
        [FormDoc("中间跨梁底", ST.ModelData.ConvertOutlondb)]
        public OLayerCollection BeamBotCenter { [ProtectedDelete] get { return default(OLayerCollection); } [ProtectedDelete] set {  } }

        /// <summary>
        /// 终止边跨梁底
        /// </summary>
        [FormDoc("终止边跨梁底", ST.ModelData.ConvertOutlondb)]
        public OLayerCollection BeamBotEnd { [ProtectedDelete] get { return default(OLayerCollection); } [ProtectedDelete] set {  } }

        /// <summary>
        /// 梁侧腰筋
        /// </summary>
        [FormDoc("梁侧腰筋", ST.ModelData.ConvertOutlongitudinal)]
        public OLongitudinal BeamWaist { [ProtectedDelete] get { return default(OLongitudinal); } [ProtectedDelete] set {  } }



        /// <summary>
        /// 显示文本的梁箍筋
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string VMBeamHoop { [ProtectedDelete] get { return default(string); } [ProtectedDelete] set {  } }


        /// <summary>
        /// 显示文本的梁顶
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string VMBeamTop { [ProtectedDelete] get { return default(string); } [ProtectedDelete] set {  } }


        /// <summary>
        /// 显示文本的边跨梁底
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string VMBeamBotStart { [ProtectedDelete] get { return default(string); } [ProtectedDelete] set {  } }


        /// <summary>
        /// 显示文本的中间跨梁底
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string VMBeamBotCenter { [ProtectedDelete] get { return default(string); } [ProtectedDelete] set {  } }


        /// <summary>
        /// 显示文本的梁底边跨
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string VMBeamBotEnd { [ProtectedDelete] get { return default(string); } [ProtectedDelete] set {  } }


        /// <summary>
        /// 显示文本的梁侧腰筋
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string VMBeamWaist { [ProtectedDelete] get { return default(string); } [ProtectedDelete] set {  } }


        /// <summary>
        /// 构件掏空
        /// </summary>
        public override bool IsEmpty { [ProtectedDelete] get { return default(bool); } }

        /// <summary>
        /// 复制自
        /// </summary>
        /// <param name="obj"></param>
        [ProtectedDelete]
        public override void CopyFrom(BaseOutput obj) { }

        /// <summary>
        /// 获取箍筋间距
        /// </summary>
        [ProtectedDelete]
        public override void GetHoopSpace(out int spaceCompact, out int space) { spaceCompact = default(int); space = default(int); }

        /// <summary>
        /// 构造函数
        /// </summary>
        [ProtectedDelete]
        public STFBeamROutput() { }
    }
}
