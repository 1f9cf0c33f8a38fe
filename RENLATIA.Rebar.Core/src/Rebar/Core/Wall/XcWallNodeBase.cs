using Autodesk.Revit.DB;
using System;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Common.Revit.Model.Wall;
using RENLATIA.Rebar.UI.Model;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Core;
using RENLATIA.Utilitys;
using System.Collections.Generic;

namespace RENLATIA.Rebar.Core.Wall
{
    /// <summary>
    /// Wall node base. Its Execute methods take rebar data and sit beside the inherited
    /// Execute(XcBaseElem, XcBaseElem) as overloads, not overrides. The curve version of
    /// NormalColumnHorRebarProcess has no hook direction parameter.
    /// </summary>
    public class XcWallNodeBase : XcBaseNode, IXcNode
    {
        /// <summary>
        /// This field is separate from the inherited _nodeInfo, so setting one does not set the
        /// other.
        /// </summary>
        protected XcNodeInfo _xcNodeInfo;

        /// <summary>
        /// 当前构件
        /// </summary>
        protected XcWallJoinedElement _currentElem;

        protected int _endPoint;

        /// <summary>
        /// No parameterless constructor is declared, so every subclass constructor must call this
        /// one with node info and an int.
        /// </summary>
        public XcWallNodeBase(XcNodeInfo nodeInfo,int at)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// There are four virtual overloads: one shape, a list of shapes, one curve, and a list of
        /// curves. Override the one that matches the data a node handles. A bare null second
        /// argument is ambiguous among them unless it is cast.
        /// </summary>
        public virtual void Execute(XcBaseElem baseElem, RalvoZaDataForShape data)
        {
            throw new ApplicationException();
        }

        public virtual void Execute(XcBaseElem baseElem, List<RalvoZaDataForShape> datas)
        {
            throw new ApplicationException();
        }


        public virtual void Execute(XcBaseElem baseElem, List<RalvoZaDataForCurve> datas)
        {
            throw new ApplicationException();
        }

        public virtual void Execute(XcBaseElem baseElem, RalvoZaDataForCurve data)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 锚入尺寸 
        /// </summary>
        /// <param name="baseElem"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public int GetLa(XcBaseElem baseElem, RalvoZaDataForShape data)
        {
            throw new ApplicationException();
        }
        #region 曲梁 钢筋布置

        /// <summary>
        /// 水平筋处理
        /// 新墙身 暗柱 处理
        /// </summary>
        /// <param name="baseElem"></param>
        /// <param name="data"></param>
        /// <param name="key"></param>
        /// <param name="hookOrientationType">钩方向0向外，1向内</param>
        protected void NormalColumnHorRebarProcess(XcBaseElem baseElem, RalvoZaDataForShape data, string key, int hookOrientationType = 0)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 新墙身 暗柱 处理
        /// </summary>
        /// <param name="baseElem"></param>
        /// <param name="data"></param>
        /// <param name="key"></param>
        protected void NormalColumnHorRebarProcess(XcBaseElem baseElem, RalvoZaDataForCurve data, string key)
        {
            throw new ApplicationException();
        }
        #endregion


        /// <summary>
        /// 水平筋
        /// /LA锚 ;/MA弯
        /// 新墙身 暗柱 处理
        /// </summary>
        /// <param name="baseElem"></param>
        /// <param name="data"></param>
        /// <param name="key"></param>
        protected void NormalWallHorRebarProcess(XcBaseElem baseElem, RalvoZaDataForShape data, string key)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 水平筋
        ///     周长 w/2或w/10
        ///	WL2	300	1、2	LA/2
        /// 新墙身 暗柱 处理
        /// </summary>
        /// <param name="baseElem"></param>
        /// <param name="data"></param>
        /// <param name="key"></param>
        protected void NormalWallHorRebarProcess2(XcBaseElem baseElem, RalvoZaDataForShape data, string key)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 水平筋
        /// WL1	150（WT）
        /// 新墙身 暗柱 处理
        ///  / 表示否则
        /// </summary>
        /// <param name="baseElem"></param>
        /// <param name="data"></param>
        /// <param name="key"></param>
        protected void NormalWallHorRebarProcess3(XcBaseElem baseElem, RalvoZaDataForShape data, string key)
        {
            throw new ApplicationException();
        }


    }
}
