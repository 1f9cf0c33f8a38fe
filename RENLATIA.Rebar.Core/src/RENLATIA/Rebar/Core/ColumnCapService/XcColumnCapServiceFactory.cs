/*
 * Picks the rebar-data service for a column cap by switching on its ColumnCapType. It downcasts
 * the cap with `as` and wraps it in the matching service, returned as IXcColumnCapServiceFactory
 * so that callers can ask it for rebar data.
 */
using Autodesk.Revit.DB;
using System;
using RENLATIA.Common.Basal;
using RENLATIA.Common.Revit;
using RENLATIA.Common.RevitEx;
using RENLATIA.Rebar.Model.ColumnCap;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.ColumnCapService
{
    public class XcColumnCapServiceFactory
    {
        /// <summary>
        /// Four cap types have a service here. Any other ColumnCapType value reaches the default
        /// branch and throws, so a new enum member needs its own case.
        /// </summary>
        public static IXcColumnCapServiceFactory Instance(XcBaseColumnCap columncap)
        {
            switch (columncap.ColumnCapType)
            {
                case XcColumnCapType.ColumnCapAndPlate:
                    {
                        return new XcColumnCapAndPlateService(columncap as XcColumnCapAndPlate);
                    }
                /// <summary>
                /// 单柱托
                /// </summary>
                case XcColumnCapType.OneColumnCap:
                    {
                        return new XcOneColumnCapService(columncap as XcOneColumnCap);
                    }
                /// <summary>
                /// 单区域板
                /// </summary>
                case XcColumnCapType.OnePlate:
                    {
                        return new XcOnePlateService(columncap as XcOnePlate);
                    }
                /// <summary>
                /// 双区域柱托
                /// </summary>
                case XcColumnCapType.TwoPlate:
                    {
                        return new XcTwoPlateService(columncap as XcTwoPlate);
                    }
                default:
                    throw new Exception("没有获取对应的服务类实例对象!");

            }
        }

    }
}
