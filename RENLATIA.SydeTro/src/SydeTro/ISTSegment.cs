using System.Collections.Generic;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Longitudinal;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.SydeTro
{
    /// <summary>
    /// A segment of a component, with its own bars, groups and parts.
    /// </summary>
    public interface ISTSegment : IElement, ISectionElement
    {
        /// <summary>
        /// 构件段标段
        /// </summary>
        string SID { get; }
        /// <summary>
        /// 获取纵筋
        /// </summary>
        LongBase Longitudinal { get;}
        /// <summary>
        /// 相对于轴线的角度。 即该构件段在轴线构件中的旋转
        /// </summary>
        double Angle { get; }
        /// <summary>
        /// 构件段的配筋输入
        /// </summary>
        RENLATIA.SydeTro.Rebar.BaseInput RebarInput { get; }
        /// <summary>
        /// 该构件段所属构件
        /// </summary>
        STComponent Owner { get; }
        /// <summary>
        /// 构件段的子元素: 分组
        /// </summary>
        IEnumerable<STGroup> Groups { get; }
        /// <summary>
        /// 构件段的子元素: 分块
        /// </summary>
        ControledObservableCollection<STSegment> Parts { get; }
        /// <summary>
        /// 获取截面端点坐标
        /// </summary>
        /// <param name="index">截面端点索引</param>
        /// <returns></returns>
        GePoint3d GetEndPoint(int index);
        /// <summary>
        /// 获取截面端点坐标(不含偏移撇乘)
        /// </summary>
        /// <param name="index">截面端点索引</param>
        /// <returns></returns>
        GePoint3d GetEndPointPure(int index);
    }
}
