/*
 * Reads all text from a CAD drawing, groups it into rows and passes the rows to the helpers that
 * fill the beam, column or wall tables. Texts are read again on each call, and the beam and column
 * helpers share one reading within a call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Autodesk.Revit.DB;
using RENLATIA.CADTools.Utils;
using RENLATIA.Common.Model;
using RENLATIA.Model;

namespace RENLATIA.CADTools.Read
{
    /// <summary>
    /// 读取CAD文件中的梁、柱配筋表
    /// </summary>
    public class XcReadCadContentCmd
    {
        private readonly string _path;

        public XcReadCadContentCmd(string path)
        {
            _path = path;
        }

        /// <summary>
        /// 读取图纸全部图层的文字，按需填入梁表、柱表
        /// </summary>
        public void ExcuteReadContent(DataTable beamTable, DataTable columnTable, bool readBeam, bool readColumn)
        {
            var rows = ToRows(ReadTexts());
            if (readBeam) new BeamTableHelper().Fill(rows, beamTable);
            if (readColumn) new ColumnTableHelper().Fill(rows, columnTable);
        }

        /// <summary>
        /// 读取图纸全部图层的文字，填入墙表（列同 XcShowWallRebarInfo 的表格）
        /// </summary>
        public void ExcuteReadWallContent(DataTable wallTable)
        {
            new WallTableHelper().Fill(ToRows(ReadTexts()), wallTable);
        }

        private List<XcText> ReadTexts()
        {
            // Every layer is read with the identity transform, so positions stay in the drawing's
            // own coordinates.
            return XcCadUtils.GetDwgdbTextLayerInfo(_path, XcCadUtils.GetLayerNames(_path), Transform.Identity);
        }

        /// <summary>
        /// 文字按高度分行（高差小于 1 mm 为同一行），自上而下，每行自左而右
        /// </summary>
        public static List<List<XcText>> ToRows(List<XcText> texts)
        {
            var rows = new List<List<XcText>>();
            foreach (var text in texts.Where(o => !string.IsNullOrWhiteSpace(o.Text)).OrderByDescending(o => o.Position.Y))
            {
                var row = rows.LastOrDefault();
                // A text joins the current row when it is within the threshold of the row's first
                // text, not its last one. With threshold h, texts at Y, Y−0.6h and Y−1.2h split
                // after the second.
                if (row == null || Math.Abs(row[0].Position.Y - text.Position.Y) > 1 / SysConfigModel.NUMBER_FOOT)
                    rows.Add(row = new List<XcText>());
                row.Add(text);
            }
            return rows.Select(r => r.OrderBy(o => o.Position.X).ToList()).ToList();
        }
    }
}
