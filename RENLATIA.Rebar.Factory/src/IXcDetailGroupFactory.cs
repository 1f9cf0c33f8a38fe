using Autodesk.Revit.DB;
using RENLATIA.Rebar.Model.Slab;

namespace RENLATIA.Rebar.Factory
{
    /// <summary>
    /// 详图组工厂接口
    /// </summary>
    public interface IXcDetailGroupFactory
    {
        /// <summary>
        /// 创建详图组
        /// </summary>
        /// <param name="detailGroup"></param>
        /// <returns></returns>
        XcDetailGroup Create(Group detailGroup);
    }
}
