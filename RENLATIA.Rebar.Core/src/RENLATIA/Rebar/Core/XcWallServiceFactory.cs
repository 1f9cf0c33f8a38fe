/*
 * Chooses the rebar service for a wall from its basement wall type.
 */
using System;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Model.Column;
using RENLATIA.Rebar.UI.Model;
using RENLATIA.Rebar.Core.Wall;

namespace RENLATIA.Rebar.Core
{
    public class XcWallServiceFactory
    {

        /// <summary>
        /// 判断 墙与墙 墙与基础 墙与顶板
        /// </summary>
        /// <param name="baseWall"></param>
        /// <returns></returns>
        public static IXcWallService Instance(XcBaseWall baseWall)
        {
            // 地下室外墙（A、C、D 类）由 WallService.CreateBsementWallACD 布筋。其余的墙用普通墙服务。
            var basement = baseWall.BasementWallRebar?.BsementWallType;
            // A wall without basement rebar data gives a null type, which equals none of A, C or
            // D, so it gets the normal service like any other type.
            if (basement == UI.ElemData.EnumBasementWallType.A || basement == UI.ElemData.EnumBasementWallType.C || basement == UI.ElemData.EnumBasementWallType.D)
                return new WallService.CreateBsementWallACD(baseWall);
            return new XcWallRebarNormalService(baseWall);
        }

    }
}
