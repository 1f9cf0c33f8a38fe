using System;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Beam.Rect;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Longitudinal;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Section;
using RENLATIA.SydeTro.Wall;

namespace RENLATIA.SydeTro
{
    /// <summary>
    /// 梁
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(STBeamCRect))]
    public class STBeam : STBar
    {
        /// <summary>
        /// 施工图集表示类型，可能有歧义，仅数据传递用(XJL,XJL1,XJL2等)
        /// </summary>
        public string m_strVT { get; set; }
        /// <summary>
        /// 梁的标高类别
        /// </summary>
        public override Category Category => Category.Beam;
        /// <summary>
        /// 距离梁顶立杆距离
        /// </summary>
        public double OffsetZ { get; set; }
        /// <summary>
        /// 距离梁顶立杆端部距离
        /// </summary>
        public double OffsetZ1 { get; set; }
        /// <summary>
        /// 距离梁顶立杆端部距离
        /// </summary>
        public double OffsetZ2 { get; set; }

        /// <summary>
        /// Backing field for CoordinatePure0, the exact point of the first end. The public property
        /// is written to XML under the element name "CoordP0", so renaming the property does not
        /// change saved files.
        /// </summary>
        private GePoint3d _CoordinatePure0;
        /// <summary>
        /// 精确坐标点0
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "CoordP0")]
        public GePoint3d CoordinatePure0 { get => _CoordinatePure0; set => _CoordinatePure0 = value; }

        /// <summary>
        /// Backing field for CoordinatePure1, the exact point of the second end. It is written to
        /// XML as "CoordP1", so the element name must stay the same for older files to load.
        /// </summary>
        private GePoint3d _CoordinatePure1;
        /// <summary>
        /// 精确坐标点1
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "CoordP1")]
        public GePoint3d CoordinatePure1 { get => _CoordinatePure1; set => _CoordinatePure1 = value; }
        /// <summary>
        /// 根据OffsetZ的特殊性质(比较繁杂)
        /// 0:梁顶=    OffsetZ=0
        /// 2:梁底=所在层框架梁顶-OffsetZ
        /// 3:梁顶=所在层框架梁底+OffsetZ
        /// 1/4梁顶/底=-OffsetZ
        /// </summary>
        public string ZTopString => throw new ApplicationException();
        /// <summary>
        /// 梁端点调换
        /// </summary>
        public override void Swap()
        {
            throw new ApplicationException();
        }
        /// <summary>
        /// 获取端点坐标
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public override GePoint3d GetEndPoint(int index)
        {
            throw new ApplicationException();
        }
        /// <summary>
        /// 获取端点坐标
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public override GePoint3d GetEndPointOnlyLine(int index)
        {
            throw new ApplicationException();
        }
        /// <summary>
        /// 获取纯净端点坐标
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public override GePoint3d GetEndPointPure(int index)
        {
            throw new ApplicationException();
        }
        /// <summary>
        /// 梁端点在纵筋上的偏移量
        /// </summary>
        /// <param name="curve">纵筋曲线</param>
        /// <param name="bNear">起点端点值</param>
        /// <param name="dDist">距离容差</param>
        /// <returns>偏移量的值="A"="A+XXX"="A-XXX"</returns>
        public override double GetOffsetY(LongBase curve, bool? bNear = true, double dDist = 0)
        {
            throw new ApplicationException();
        }
        /// <summary>
        /// 设置偏移量(平面偏移量)
        /// </summary>
        /// <param name="start">起点标注线末端</param>
        /// <param name="end">终点标注线末端</param>
        public override void SetOffset(GeVector3d start, GeVector3d end)
        {
            throw new ApplicationException();
        }
        /// <summary>
        /// Overrides the STBar equality check, so beams are compared by this rule and not by
        /// reference.
        /// </summary>
        public override bool IsEquals(object obj)
        {
            throw new ApplicationException();
        }

        public override bool Update(STModelObject obj)
        {
            throw new ApplicationException();
        }

        public override void Transform(GeVector3d offset)
        {
            throw new ApplicationException();
        }
        /// <summary>
        /// 获取梁顶坐标值
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public override double GetZTop(int p = 1)
        {
            throw new ApplicationException();
        }
        /// <summary>
        /// 获取梁底坐标值
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public override double GetZBot(int p = 0)
        {
            throw new ApplicationException();
        }
    }
}
