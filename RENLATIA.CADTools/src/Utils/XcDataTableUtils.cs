/*
 * Converts between DataTable and XML files, and builds one combined rebar table from per-level
 * forms. GetRebarTable asks XcConfigurationUtils.GetConfigFilePath for four paths: three levels
 * plus a shared "通用" folder, all using the same form name. It loads each path with
 * ConvertXmlToDataTable and merges the later tables into the first.
 */
using System.Data;
using System.Text.RegularExpressions;
using Autodesk.Revit.UI;
using RENLATIA.Common;

namespace RENLATIA.CADTools.Utils
{
    /// <summary>
    /// 表单文件与DataTable转换
    /// </summary>
    public class XcDataTableUtils
    {
        #region 导出Xml文件,并把DataGrid控件本身转存为Xml
        /// <summary>
        /// DataTable转存为Xml,DataGrid控件本身保存为Xml
        /// </summary>
        [Arthas]
        public static string ConvertDataTableToXml(System.Data.DataTable dt, string strXmlPath)
        {
            // A null table returns null before any path is built or file created.
            if (dt == null) return null;

            string strNewPath = "";
            if (Regex.IsMatch(strXmlPath, @"\\\d+\.[^\.]+$"))//判断末尾是否含数字、有后缀
            {
                strNewPath = strXmlPath.MidStrEx(@"\", ".") + "1"
                + "." + strXmlPath.MidStrEx(".", "");

            }
            else
            {
                strNewPath = strXmlPath.MidStrEx(@"\", ".") + "1"
                + "." + strXmlPath.MidStrEx(".", "");
            }
            // FileMode.Create overwrites any existing file at the computed path. That path is
            // returned so the caller knows where the XML was written.
            using (System.IO.FileStream fs = new System.IO.FileStream(strNewPath, System.IO.FileMode.Create))
            {
                dt.WriteXml(fs);
            }
            return strNewPath;
        }
        #endregion

        #region 导入Xml文件,并转存为DataTable
        /// <summary>
        /// 将Xml文件转换为DataTable
        /// </summary>
        [Arthas]
        public static System.Data.DataTable ConvertXmlToDataTable(string strXmlPath)
        {
            return XcXMLFactory.Deserializate<DataTable>(strXmlPath);

        }
        #endregion

        /// <summary>
        /// 读取各楼层的负筋表单并合并为一个表
        /// </summary>
        [Arthas]
        public static DataTable GetRebarTable(UIDocument uidoc)
        {
            var path1 = XcConfigurationUtils.GetConfigFilePath(uidoc.Document, "一楼", "CADDiagramInfo-负筋表单", ".xml");
            var path2 = XcConfigurationUtils.GetConfigFilePath(uidoc.Document, "二楼", "CADDiagramInfo-负筋表单", ".xml");
            var path3 = XcConfigurationUtils.GetConfigFilePath(uidoc.Document, "三楼", "CADDiagramInfo-负筋表单", ".xml");
            var path4 = XcConfigurationUtils.GetConfigFilePath(uidoc.Document, "通用", "CADDiagramInfo-负筋表单", ".xml");

            // The first level's table is the merge target, so its schema and any primary key
            // govern the merge. DataTable.Merge updates rows with matching keys and appends the
            // rest; without a key it appends every row.
            var dt = XcDataTableUtils.ConvertXmlToDataTable(path1);
            var dt2 = XcDataTableUtils.ConvertXmlToDataTable(path2);
            dt.Merge(dt2);//合并表单批量处理
            var dt3 = XcDataTableUtils.ConvertXmlToDataTable(path3);
            dt.Merge(dt3);//合并表单批量处理
            var dt4 = XcDataTableUtils.ConvertXmlToDataTable(path4);
            dt.Merge(dt4);

            return dt;
        }

        [Arthas]
        public XcDataTableUtils()
        {

        }

    }
}
