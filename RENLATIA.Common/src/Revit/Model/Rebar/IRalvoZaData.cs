using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace RENLATIA.Common.Revit.Model.Rebar
{
    /// <summary>
    /// Implementers build Revit rebar elements from their data and convert themselves to RalvoZaDB.
    /// </summary>
    public interface IRalvoZaData
    {
        /// <summary>
        /// 创建实例
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        Autodesk.Revit.DB.Structure.Rebar CreateInstance(Document doc);

        /// <summary>
        /// 创建断开钢筋
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        RebarContainer CreateContainerInstance(Document doc);

        /// <summary>
        /// 转化为钢筋数据类
        /// </summary>
        /// <returns></returns>
        RalvoZaDB ConvertModel();
    }
}
