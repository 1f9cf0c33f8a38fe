/*
 * Holds a view's depth settings: cut-plane height, bottom and top offsets, and view direction. The
 * setters go through Set on NotifyPropertyChangedBase.
 */
using System;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro
{
    /// <summary>
    /// 视图深度设置类
    /// </summary>
    [Serializable]
    public sealed class STViewRange : Utils.NotifyPropertyChangedBase
    {
        double _location;
        /// <summary>
        /// 剖切面高度
        /// </summary>
        public double Location
        {
            get { return _location; }
            set { Set(ref _location, value); }
        }
        /// <summary>
        /// 底
        /// </summary>
        double _offsetBot;
        /// <summary>
        /// The offsets are stored as given. Nothing here checks their sign or their order relative
        /// to Location.
        /// </summary>
        public double OffsetBot
        {
            get { return _offsetBot; }
            set { Set(ref _offsetBot, value); }
        }
        /// <summary>
        /// 顶
        /// </summary>
        double _offsetTop;
        public double OffsetTop
        {
            get { return _offsetTop; }
            set { Set(ref _offsetTop, value); }
        }

        /// <summary>
        /// Assigned as given, with no check that it is set before use.
        /// </summary>
        GeDirection3d _viewDir;
        /// <summary>
        /// 视图方向
        /// </summary>
        public GeDirection3d ViewDir
        {
            get { return _viewDir; }
            set { Set(ref _viewDir, value); }
        }
    
    }   
}
