/*
 * Wraps one model element and reads its named parameters as plain numbers for the node rules.
 * Double values are scaled by SysConfigModel.NUMBER_FOOT, and integer and numeric-text values are
 * returned as they are.
 */
using Autodesk.Revit.DB;
using RENLATIA.Model;
using RENLATIA.Rebar.Model;

namespace RENLATIA.Rebar.Utilities
{
    /// <summary>
    /// 节点规则读取构件数值的工具
    /// </summary>
    public class RalvoZaUtilities
    {
        private readonly XcBaseElem _baseElem;

        public RalvoZaUtilities(XcBaseElem baseElem)
        {
            _baseElem = baseElem;
        }

        /// <summary>
        /// 构件上该名称参数的值：长度（内部单位英尺）换算为毫米，整数与文字数值原样；无此参数为 0
        /// </summary>
        /// <param name="name">参数名</param>
        /// <returns></returns>
        public double GetVAlue(string name)
        {
            // When Value is null the null-conditional yields a null parameter, so the method
            // returns 0 rather than throwing.
            Parameter parameter = _baseElem.Value?.LookupParameter(name);
            if (parameter == null || !parameter.HasValue)
            {
                return 0;
            }
            switch (parameter.StorageType)
            {
                case StorageType.Double:
                    return parameter.AsDouble() * SysConfigModel.NUMBER_FOOT;
                case StorageType.Integer:
                    return parameter.AsInteger();
                case StorageType.String:
                    // Text that fails to parse leaves value at 0, so non-numeric text also reads
                    // as 0.
                    double.TryParse(parameter.AsString(), out double value);
                    return value;
                default:
                    // ElementId and None storage types fall through to here.
                    return 0;
            }
        }
    }
}
