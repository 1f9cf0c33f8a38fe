/*
 * Reads node-library rows for one component category from a SQLite table and turns each into an
 * XcNodeInfo. The six public getters differ only in the table name passed to the shared GetNodes
 * query. GetImageBytes re-encodes stored image bytes through a bitmap round trip.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RENLATIA.DBHelper;

namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// 节点库：每类构件一张表（NodeEditName 节点编辑名称、NodeName 做法名称、Bitmap 图片、Detial 描述、
    /// Parameters 与 ParameterValues 以逗号分隔的参数名及其值），库为 SqliteHelper.ConnectionString 所指
    /// </summary>
    public static class Common
    {
        public static List<XcNodeInfo> Get节点设置(string nodeName) => GetNodes("节点设置", nodeName);

        public static List<XcNodeInfo> Get筏形基础基础节点设置(string nodeName) => GetNodes("筏形基础基础节点设置", nodeName);

        public static List<XcNodeInfo> Get基础梁基础节点设置(string nodeName) => GetNodes("基础梁基础节点设置", nodeName);

        public static List<XcNodeInfo> Get基础次梁节点设置(string nodeName) => GetNodes("基础次梁节点设置", nodeName);

        public static List<XcNodeInfo> Get柱与墙柱节点设置(string nodeName) => GetNodes("柱与墙柱节点设置", nodeName);

        public static List<XcNodeInfo> Get框架梁节点设置(string nodeName) => GetNodes("框架梁节点设置", nodeName);

        /// <summary>
        /// 图片统一为 PNG 字节；无图片时原样返回
        /// </summary>
        public static byte[] GetImageBytes(byte[] bitmap)
        {
            // Null or empty input comes back unchanged, so a null picture stays null.
            if (bitmap == null || bitmap.Length == 0)
            {
                return bitmap;
            }
            // The using disposes the intermediate bitmap once it has been re-encoded to bytes.
            using (var image = Utils.NodeSettingUtils.BytesToBitmap(bitmap))
            {
                return Utils.NodeSettingUtils.BitmapToBytes(image);
            }
        }

        private static List<XcNodeInfo> GetNodes(string table, string nodeName)
        {
            // A SQL parameter cannot name a table, so the table name is concatenated in brackets.
            // Only the node edit name is bound to the ? placeholder.
            DataTable dt = new XcSQLiteHelper(SqliteHelper.ConnectionString).ExecuteDataTable(
                "SELECT NodeName, Bitmap, Detial, Parameters, ParameterValues FROM [" + table + "] WHERE NodeEditName = ?",
                SqliteHelper.GetSqliteParameters(nodeName));
            var nodes = new List<XcNodeInfo>();
            // Each matching row gives one XcNodeInfo, and no match gives an empty list.
            foreach (DataRow row in dt.Rows)
            {
                nodes.Add(new XcNodeInfo(
                    row["NodeName"].ToString(),
                    row["Bitmap"] as byte[],
                    row["Detial"].ToString(),
                    Split(row["Parameters"]),
                    Split(row["ParameterValues"])));
            }
            return nodes;
        }

        private static List<string> Split(object value)
        {
            string text = value == null || value == DBNull.Value ? string.Empty : value.ToString();
            // Empty or DBNull text gives an empty list instead of one blank entry. "a,b" gives
            // ["a","b"], and parts are not trimmed.
            return text.Length == 0 ? new List<string>() : text.Split(',').ToList();
        }
    }
}
