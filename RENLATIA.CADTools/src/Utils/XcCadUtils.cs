/*
 * Static helpers that load a drawing file as a CADImageDXF through the CADImport library and turn
 * its entities into Revit lines, polylines and the project's XcCircle and XcText types. Most
 * readers follow one path: check the path, load the image with GetCadImage, take the entities
 * FindByLayer returns for "XC" with CompleteMatch, keep those whose layer name is in the requested
 * list, and convert each CADPolyLine with one of the Cad2Revit converters. The converters pass
 * points through XcXYZEx.ConvertFeetXYZ, set Z to 0 and usually apply the given Transform. Other
 * helpers read a drawing scale, layer names and a linked CAD file's path. Every call loads the
 * file again, and only the tolerance constant is shared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using CADImport;
using Color = System.Drawing.Color;
using RENLATIA.CADTools.Common;
using RENLATIA.Common.Model;
using RENLATIA.Common.RevitEx;
using Line = Autodesk.Revit.DB.Line;


namespace RENLATIA.CADTools.Utils
{
    public class XcCadUtils
    {
        /// <summary>
        /// Distance at or below which two points count as coincident for the zero-length checks in
        /// Cad2Revit and Cad2RevitForDetailDraw.
        /// </summary>
        private const double ZeroLengthTolerance = 0.0032808398950131233;

        /// <summary>
        /// 从Dwg中获取指定图层构建Revit的详图线
        /// </summary>
        /// <param name="filePath">Dwg文件路径</param>
        /// <param name="dwgLayer">dwg图层</param>
        /// <param name="transform">转换对象</param>
        /// <returns></returns>
        public static List<Line> GetDwgLineLayerInfo(string filePath, List<string> dwgLayer,
          Transform transform)
        {
            var result = new List<Line>();
            // A blank or missing path gives an empty list rather than an error.
            if (string.IsNullOrWhiteSpace(filePath) || !File.Exists(filePath)) return result;

            var cadImage = GetCadImage<CADImageDXF>(filePath);
            if (cadImage == null) return result;
            // The entities found for "XC" are the candidates. The filter below casts each entity's
            // Layer to CADPenTableItem and keeps it only if that name is in dwgLayer, so dwgLayer
            // must not be null.
            var lineLayers = cadImage.FindByLayer("XC", CADImage.FindMethod.CompleteMatch);
            var filteredLayers = lineLayers.Where(o => dwgLayer.Contains(((CADPenTableItem)o.Layer).Name)).ToList();
            foreach (CADEntity entity in filteredLayers)
            {
                // Only CADPolyLine entities are converted and other types are skipped. Each
                // polyline adds all of its lines, including the closing one from the last vertex
                // back to the first (see Cad2RevitLine).
                switch (entity)
                {
                    case CADPolyLine line:
                        var lstLine = Cad2RevitLine(line, transform);
                        if (lstLine != null) result.AddRange(lstLine);
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// 从Dwg中获取指定图层构建Revit的详图线
        /// </summary>
        /// <param name="filePath">Dwg文件路径</param>
        /// <param name="dwgLayer">dwg图层</param>
        /// <param name="transform">转换对象</param>
        /// <param name="ignoreClosed">忽略闭合，使用闭合时需要判断长和宽是否都小于0.1m,小于则忽略</param>
        /// <returns></returns>
        public static List<PolyLine> GetDwgPolylineLayerInfo(string filePath, List<string> dwgLayer,
          Transform transform,bool ignoreClosed = true)
        {
            var result = new List<PolyLine>();
            if (string.IsNullOrWhiteSpace(filePath) || !File.Exists(filePath)) return result;

            var cadImage = GetCadImage<CADImageDXF>(filePath);
            if (cadImage == null) return result;

            var lineLayers = cadImage.FindByLayer("XC", CADImage.FindMethod.CompleteMatch);
            var filteredLayers = lineLayers.Where(o => dwgLayer.Contains(((CADPenTableItem) o.Layer).Name)).ToList();
            foreach (CADEntity entity in filteredLayers)
            {
                switch (entity)
                {
                    case CADPolyLine line:
                        // Cad2Revit returns null when ignoreClosed rejects a shape, and those are
                        // dropped. Each source polyline gives at most one PolyLine.
                        var lstLine = Cad2Revit(line, transform, ignoreClosed);
                        if (lstLine != null) result.Add(lstLine);
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// 从Dwg中获取指定图层构建Revit的详图线
        /// </summary>
        /// <param name="filePath">Dwg文件路径</param>
        /// <param name="dwgLayer">dwg图层</param>
        /// <param name="transform">转换对象</param>
        /// <param name="ignoreClosed">忽略闭合，使用闭合时需要判断长和宽是否都小于0.1m,小于则忽略</param>
        /// <returns></returns>
        public static List<PolyLine> GetDwgPolylineLayerInfoForDetailDraw(string filePath, List<string> dwgLayer,
            Transform transform, bool ignoreClosed = true)
        {
            var result = new List<PolyLine>();
            if (string.IsNullOrWhiteSpace(filePath) || !File.Exists(filePath)) return result;

            var cadImage = GetCadImage<CADImageDXF>(filePath);
            if (cadImage == null) return result;

            var lineLayers = cadImage.FindByLayer("XC", CADImage.FindMethod.CompleteMatch);
            var filteredLayers = lineLayers.Where(o => dwgLayer.Contains(((CADPenTableItem) o.Layer).Name)).ToList();
            foreach (CADEntity entity in filteredLayers)
            {
                switch (entity)
                {
                    case CADPolyLine line:
                        // Same as GetDwgPolylineLayerInfo, but through Cad2RevitForDetailDraw,
                        // which never adds a closing segment.
                        var lstLine = Cad2RevitForDetailDraw(line, transform, ignoreClosed);
                        if (lstLine != null) result.Add(lstLine);
                        break;
                }
            }
            return result;
        }

        /**
        * @description 从Dwg中获取指定图层构建Revit的详图线
        * @param {string} filePath Dwg文件路径
        * @param {string} dwgLayer dwg图层
        * @param {Transform} transform 转换对象
        * @return {PolyLine} 详图线组
        */
        public static List<PolyLine> GetDwgLineLayerInfoToPolyLine(string filePath, List<string> dwgLayer,
          Transform transform)
        {
            var result = new List<PolyLine>();
            if (string.IsNullOrWhiteSpace(filePath) || !File.Exists(filePath)) return result;

            var cadImage = GetCadImage<CADImageDXF>(filePath);
            if (cadImage == null) return result;

            var lineLayers = cadImage.FindByLayer("XC", CADImage.FindMethod.CompleteMatch);
            var filteredLayers = lineLayers.Where(o => dwgLayer.Contains(((CADPenTableItem)o.Layer).Name)).ToList();
            foreach (CADEntity entity in filteredLayers)
            {
                switch (entity)
                {
                    case CADPolyLine line:
                        // ignoreClosed takes Cad2Revit's default of true, so polylines with fewer
                        // than three segments are dropped.
                        var lstLine = Cad2Revit(line, transform);
                        if (lstLine != null) result.Add(lstLine);
                        break;
                }
            }
            return result;
        }

        /**
   * @description 从Dwg中获取指定图层构建Revit的详图线
   * @param {string} filePath Dwg文件路径
   * @param {string} dwgLayer dwg图层
   * @param {Transform} transform 转换对象
   * @return {PolyLine} 详图线组
   */
        public static List<Line> GetDwgpolyLineToLine(string filePath, List<string> dwgLayer,
            Transform transform)
        {
            if (string.IsNullOrWhiteSpace(filePath) || !File.Exists(filePath)) return new List<Line>();

            var cadImage = GetCadImage<CADImageDXF>(filePath);
            if (cadImage == null) return new List<Line>();

            var lineLayers = cadImage.FindByLayer("XC", CADImage.FindMethod.CompleteMatch);
            var filteredLayers = lineLayers.Where(o => dwgLayer.Contains(((CADPenTableItem)o.Layer).Name)).ToList();
            // This reader works only when at most one entity matches the layers; two or more give
            // an empty list.
            if (filteredLayers.Count > 1) { return new List<Line>(); }
            foreach (CADEntity entity in filteredLayers)
            {
                switch (entity)
                {
                    case CADPolyLine line:
                        var lstLine = Cad2RevitLine(line, transform);
                        // The single polyline's lines are returned directly. A single non-polyline
                        // match falls through to the empty list.
                        if (lstLine != null) return lstLine;
                        break;
                }
            }
            return new List<Line>();
        }

        /// <summary>
        /// 将Cad的快图转换为Revit的实体,目前只适合有顶点的实体
        /// </summary>
        /// <param name="doc">Revit文档</param>
        /// <param name="filePath">Cad文件路径</param>
        /// <param name="dwgLayer">图层</param>
        /// <param name="transform">转换坐标系</param>
        /// <param name="ignoreClosed">忽略闭合</param>
        /// <returns></returns>
        public static List<PolyLine> GetCADPolyLine(Document doc, string filePath, List<string> dwgLayer,
          Transform transform, bool ignoreClosed = true)
        {
            var result = new List<PolyLine>();

            return result;
        }

        /**
       * @description 从Dwg中获取指定图层构建Revit的详图线 将单个线段转为Polyline
       * @param {string} filePath Dwg文件路径
       * @param {string} dwgLayer dwg图层
       * @param {Transform} transform 转换对象
       * @return {PolyLine} 详图线组
       */
        public static List<PolyLine> GetDwgSingleLineToPolyLine(string filePath, List<string> dwgLayer,
          Transform transform)
        {
            var result = new List<PolyLine>();
            if (string.IsNullOrWhiteSpace(filePath) || !File.Exists(filePath)) return result;

            var cadImage = GetCadImage<CADImageDXF>(filePath);
            if (cadImage == null) return result;

            var lineLayers = cadImage.FindByLayer("XC", CADImage.FindMethod.CompleteMatch);
            var filteredLayers = lineLayers.Where(o => dwgLayer.Contains(((CADPenTableItem)o.Layer).Name)).ToList();
            foreach (CADEntity entity in filteredLayers)
            {
                switch (entity)
                {
                    case CADPolyLine line:

                        // Unlike the Cad2Revit path, every vertex pair becomes a line, including
                        // the closing one, and there is no minimum segment count. A polyline that
                        // yields no lines adds nothing.
                        var listLine = Cad2RevitLine(line, transform);
                        var lstCurs = new CurveArray();
                        foreach (var cadLine in listLine)
                        {
                            lstCurs.Append(cadLine);
                        }
                        if (lstCurs.Size > 0) result.Add(lstCurs.CreatePolyLine());
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// 获取dwg文件中指定图层中的圆构建 XcCircle
        /// </summary>
        /// <param name="filePath">DWG文件</param>
        /// <param name="barLineLayer">指定图层</param>
        /// <returns></returns>
        public static List<XcCircle> GetDwgCircleLayerInfo(string filePath, List<string> barLineLayer)
        {
            var result = new List<XcCircle>();

            // Only a blank path is checked here; a missing file still gives an empty list, because
            // GetCadImage returns null.
            if (string.IsNullOrWhiteSpace(filePath)) return result;

            var cadImage = GetCadImage<CADImageDXF>(filePath);
            if (cadImage == null) return result;

            // Only circles on the given layers are read; each keeps its own layer.
            var circleLayer = cadImage.FindBy("Circle").Where(x => barLineLayer.Contains(x.LayerName)).ToList();

            foreach (CADEntity entity in circleLayer)
            {
                switch (entity)
                {
                    case CADCircle circle:
                        var center = circle.ToRevitCurve().Evaluate(0.5, true);
                        result.Add(new XcCircle(center, circle.Radius, entity.Layer, cadImage, 1, 1));
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// 图显比例，图中的长度/实际长度
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="columnMarkLayers"></param>
        /// <returns></returns>
        public static double GetDetailDrawScale(string filePath, List<string> columnMarkLayers)
        {
            // 1.0 is returned when the file is missing or no pair of lines matches.
            var result = 1.0;
            if (string.IsNullOrWhiteSpace(filePath)) return result;

            //根据线的比例截取参考线
            var cadImage = GetCadImage<CADImageDXF>(filePath);
            if (cadImage == null) return result;
            // Candidates are LINE, POLYLINE and LWPOLYLINE entities on the given layers. Only
            // those that are CADPolyLine take part below.
            var entities = cadImage.FindBy("LINE").Concat(cadImage.FindBy("POLYLINE"))
                .Concat(cadImage.FindBy("LWPOLYLINE")).Where(x => columnMarkLayers.Contains(x.LayerName)).ToList();
            // Polylines whose layer colour is exactly RGB(255, 255, 0) are the mark lines; every
            // other polyline is a real line.
            var markLines = entities.Where(x => x.Layer.Color == Color.FromArgb(255, 255, 0) && x is CADPolyLine)
                .Select(x => (CADPolyLine)x).ToList();
            var realLines = entities.Select(x => x as CADPolyLine).Where(x => x is CADPolyLine
               && x.Layer.Color != Color.FromArgb(255, 255, 0)).ToList();

            foreach (var realLine in realLines)
            {
                // Each line is reduced to the diagonal of its region extent, so lines are compared
                // by the corners of their extents rather than by vertices.
                var oL = Line.CreateBound(XcXYZEx.ConvertFeetXYZ(realLine.GetRegionExtent().MinPoint),
                    XcXYZEx.ConvertFeetXYZ(realLine.GetRegionExtent().MaxPoint));
                foreach (var markLine in markLines)
                {
                    var nL = Line.CreateBound(XcXYZEx.ConvertFeetXYZ(markLine.GetRegionExtent().MinPoint),
                        XcXYZEx.ConvertFeetXYZ(markLine.GetRegionExtent().MaxPoint));
                    // A pair matches when the two extents coincide end to end, in either
                    // direction, within 0.0031. The scale is the real length over the mark length,
                    // so a real line of 2000 over a mark line of 1000 gives 2.0.
                    if (oL.GetEndPoint(0).DistanceTo(nL.GetEndPoint(0)) < 0.0031 && oL.GetEndPoint(1).DistanceTo(nL.GetEndPoint(1)) < 0.0031
                                                               || oL.GetEndPoint(0).DistanceTo(nL.GetEndPoint(1)) < 0.0031 &&
                                                               oL.GetEndPoint(1).DistanceTo(nL.GetEndPoint(0)) < 0.0031)
                    {
                        result = realLine.GetLineLength() / markLine.GetLineLength();
                        break;
                    }
                }

                // The search stops after the first real line that yields a ratio other than 1.0. A
                // match whose ratio is exactly 1.0 does not stop it, so later lines are still
                // tried.
                if (result != 1.0) break;
            }

            return result;
        }

        /// <summary>
        /// 获取dwg文件中指定图层中的圆构建 XcCircle
        /// </summary>
        /// <param name="filePath">DWG文件</param>
        /// <param name="barLineLayer">指定图层</param>
        /// <param name="transform"></param>
        /// <param name="ignoreClosed">忽略闭合，使用闭合时需要判断长和宽是否都小于0.1m,小于则忽略</param>
        /// <returns></returns>
        public static List<XcCircle> GetDwgPolylineLayerToCircleInfo(string filePath, List<string> barLineLayer,
            Autodesk.Revit.DB.Transform transform,bool ignoreClosed = true)
        {
            var result = new List<XcCircle>();

            if (string.IsNullOrWhiteSpace(filePath)) return result;

            var cadImage = GetCadImage<CADImageDXF>(filePath);
            if (cadImage == null) return result;

            var lineLayers = cadImage.FindByLayer("XC", CADImage.FindMethod.CompleteMatch);
            var filteredLayers = lineLayers.Where(o => barLineLayer.Contains(((CADPenTableItem)o.Layer).Name)).ToList();
            foreach (CADEntity entity in filteredLayers)
            {
                switch (entity)
                {
                    // Only closed polylines are treated as circle candidates.
                    case CADPolyLine circle when circle.IsClosed:
                        List<Autodesk.Revit.DB.XYZ> listXyz = new List<Autodesk.Revit.DB.XYZ>();
                        List<double> radiuss = new List<double>();
                        // Each vertex is converted, flattened and transformed. A vertex within
                        // 0.01 in both X and Y of one already kept is dropped together with its
                        // bulge, so repeated points collapse.
                        circle.ForEach(e =>
                        {
                           var p = transform.OfPoint(XcXYZEx.SetValueOfZ(XcXYZEx.ConvertFeetXYZ(e.Point), 0));
                            if(!listXyz.Exists(o => Math.Abs(o.X - p.X) < 0.01 && Math.Abs(o.Y - p.Y) < 0.01))
                            {
                                listXyz.Add(p);
                                radiuss.Add(Convert.ToDouble(e.Bulge));
                            }
                        });

                        // Only shapes with exactly two distinct vertices are turned into circles;
                        // the continue moves straight on to the next entity.
                        if (listXyz.Count != 2) continue;
                        var bulge = radiuss.Where(o => o != 0).ToList();
                        // The chord length between the two points is divided by twice the first
                        // non-zero bulge, or by twice the fixed constant when every bulge is 0.
                        // The result is then negated and divided by 3.28084. Example: chord 10 and
                        // bulge 1 give -(10 / 2) / 3.28084 ≈ -1.524, and this signed value goes to
                        // both GetCircleCenter and XcCircle.
                        var radius = bulge.Count == 0 ? (-1 * ((listXyz[0].DistanceTo(listXyz[1]) / (2 * 0.41421356))) / 3.28084) : (-1 * ((listXyz[0].DistanceTo(listXyz[1]) / (2 * bulge[0])) / 3.28084));
                        var circleCenter = XcGeomUtils.GetCircleCenter(listXyz[0], listXyz[1], radius);
                        result.Add(new XcCircle(circleCenter, radius, circle.Layer, cadImage, 1, 1));
                        break;
                }
            }
            return result;
        }


        /// <summary>
        /// 获取dwgdb中的文本
        /// </summary>
        /// <param name="filePath">DWG文件</param>
        /// <param name="dwgLayer">指定图层</param>
        /// <param name="transform"></param>
        /// <returns></returns>
        public static List<XcText> GetDwgdbTextLayerInfo(string filePath, List<string> dwgLayer, Autodesk.Revit.DB.Transform transform)
        {
            var result = new List<XcText>();

            if (string.IsNullOrWhiteSpace(filePath)) return result;

            var cadImage = GetCadImage<CADImageDXF>(filePath);

            if (cadImage == null) return result;

            var textLayer = cadImage.FindByLayer("XC", CADImage.FindMethod.CompleteMatch);

            // Only entities whose CADPenTableItem layer name is in dwgLayer are read.
            var filteredLayers = textLayer.Where(o => dwgLayer.Contains(((CADPenTableItem)o.Layer).Name)).ToList();

            // A text's position is its insertion point in the drawing, flattened to Z = 0 and
            // placed by the import's transform.
            Autodesk.Revit.DB.XYZ Place(DPoint point) => transform.OfPoint(XcXYZEx.SetValueOfZ(XcXYZEx.ConvertFeetXYZ(point), 0));
            foreach (CADEntity entity in filteredLayers)
            {
                switch (entity)
                {
                    // Cases are tried in order, so an entity matching CADTextEntity is handled
                    // there, with its text taken from ToString. CADText and CADMText use
                    // CaptionString. XcText gets the same point for both position arguments.
                    case CADTextEntity textEntity:
                        result.Add(new XcText(Place(textEntity.InsertPoint), Place(textEntity.InsertPoint), textEntity.ToString(), textEntity.Layer));
                        break;
                    case CADText text:
                        result.Add(new XcText(Place(text.Point0), Place(text.Point0), text.CaptionString, text.Layer));
                        break;
                    case CADMText mText:
                        result.Add(new XcText(Place(mText.Point0), Place(mText.Point0), mText.CaptionString, mText.Layer));
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// 所选图层中的编号文字（去掉首尾空白后不为空且 isNum 为真）；没有时提示用户并返回空表
        /// </summary>
        /// <param name="name">编号的名称，用于提示，如“柱编号”</param>
        public static List<XcText> GetDwgNumTextLayerInfo(string filePath, List<string> dwgLayer, Transform transform, string name, Func<string, bool> isNum)
        {
            // Null or blank texts are dropped before isNum runs. isNum sees the trimmed text,
            // while the returned XcText keeps the original Text.
            var texts = GetDwgdbTextLayerInfo(filePath, dwgLayer, transform).Where(o => !string.IsNullOrWhiteSpace(o.Text) && isNum(o.Text.Trim())).ToList();
            // The message includes name, and the caller still gets the empty list back.
            if (texts.Count == 0) Autodesk.Revit.UI.TaskDialog.Show("提示", $"所选图层中没有{name}文字。");
            return texts;
        }

        /// <summary>
        /// 清除图层
        /// </summary>
        /// <param name="cadImage">cadImage</param>
        /// <param name="strLayerName">图层名称</param>
        public void ClearByLayerName(CADImage cadImage, string strLayerName)
        {

            var entities = cadImage.EntityCollection;
            List<CADEntity> lenenLis = new List<CADEntity>();

            // Matches are collected first and deleted in a second loop, so the collection is not
            // changed while it is being enumerated.
            foreach (var cadEntity in entities)
            {
                // The name comparison is exact and case-sensitive. The cast requires every
                // entity's Layer to be a CADPenTableItem.
                if (((CADPenTableItem)cadEntity.Layer).Name.Equals(strLayerName))
                {
                    lenenLis.Add(cadEntity);
                }

            }
            foreach (var cadEntity in lenenLis)
            {
                entities.Delete(cadEntity);
            }
        }


        /// <summary>
        /// 图纸中有图元的图层名，按名称排序
        /// </summary>
        public static List<string> GetLayerNames(string filePath)
        {
            var image = GetCadImage<CADImageDXF>(filePath);
            if (image == null) return new List<string>();
            // Only layers that actually carry entities appear. Null names are dropped, duplicates
            // removed, and the rest sorted with the default string ordering.
            return image.EntityCollection.Entities.Select(o => o.LayerName).Where(o => o != null).Distinct().OrderBy(o => o).ToList();
        }

        /// <summary>
        /// 从CAD的Link上，获取它的CAD文件路径
        /// </summary>
        /// <param name="revitDoc"></param>
        /// <param name="linkId"></param>
        /// <returns></returns>
        public static string GetLinkCadFilePath(Document revitDoc, ElementId linkId)
        {
            const BuiltInParameter ParamID = BuiltInParameter.RELATIVE_PATH_PARAM;

            if (linkId != null)
            {
                // The path parameter is read from the link instance's type element, not from the
                // instance itself.
                Element cadInstance = revitDoc.GetElement(revitDoc.GetElement(linkId).GetTypeId());
                string name = cadInstance.get_Parameter(ParamID).AsString();

                //相对路径，直接计算全路径
                if (name.IndexOf("..\\", 0) >= 0 || name.IndexOf(".\\", 0) >= 0)
                {
                    var strWorkingFileFolder = Directory.GetParent(revitDoc.PathName)?.FullName;
                    return PathHelper.GetFullPath(strWorkingFileFolder, name);
                }

                return name;
            }

            // A null linkId gives an empty string, not null.
            return "";
        }

        /// <summary>
        /// 根据文件路径创建CAD图像
        /// </summary>
        /// <param name="filePath">dwg文件</param>
        /// <returns>CAD图像，文件不存在时为null</returns>
        public static CADImage GetCadImage<T>(string filePath) where T : CADImage
        {
            // A missing file gives null. Otherwise T is built by reflection from a constructor
            // that takes the path, so T must have a public constructor with one string argument.
            return !File.Exists(filePath) ? null : File.Exists(filePath) ? (T)Activator.CreateInstance(typeof(T), filePath) : null;

        }

        /// <summary>
        /// 从 Cad的轮廓线转成polyline
        /// </summary>
        /// <param name="cadPolyLine">cad 数据线</param>
        /// <param name="transform">转换的变换高度</param>
        /// <param name="ignoreClosed">忽略闭合，使用闭合时需要判断长和宽是否都小于0.1m,小于则忽略</param>
        /// <returns></returns>
        public static PolyLine Cad2Revit(CADPolyLine cadPolyLine, Transform transform, bool ignoreClosed = true)
        {
            // Vertices become points with Z set to 0. The transform is applied per segment below,
            // not here.
            var vertexs = cadPolyLine.FindBy(typeof(CADVertex)).Select(t => t as CADVertex)
              .Select(o => XcXYZEx.SetValueOfZ(XcXYZEx.ConvertFeetXYZ(o.Point), 0)).ToList();
            var curArray = new CurveArray();
            // Example: a closed four-vertex square gives the segments 0-1, 1-2, 2-3 and 3-0, while
            // the same shape left open gives only the first three.
            for (int index = 0; index < vertexs.Count; index++)
            {
                // Two-vertex case only: a vertex no further than ZeroLengthTolerance from its neighbour is
                // skipped, so a zero-length two-point line gives no segments. Otherwise it gives a
                // forward segment, and a closing segment back when the polyline is closed.
                if (vertexs.Count == 2)
                {
                    if (vertexs[index].DistanceTo(vertexs[index == vertexs.Count - 1 ? index - 1 : index + 1]) <= ZeroLengthTolerance) { continue; }
                }

                Curve curve;
                // The last vertex connects back to the first only when the polyline is closed.
                if (index == vertexs.Count - 1)
                {
                    if (!cadPolyLine.IsClosed) continue;
                    curve = Line.CreateBound(transform.OfPoint(vertexs[index]), transform.OfPoint(vertexs[0]));
                }
                else
                {
                    curve = Line.CreateBound(transform.OfPoint(vertexs[index]), transform.OfPoint(vertexs[index + 1]));
                }
                curArray.Append(curve);
            }
            // With ignoreClosed, fewer than three segments gives null. For open polylines, a chain
            // whose start and end lie within ZeroLengthTolerance also gives null.
            if (ignoreClosed)
            {
                if (cadPolyLine.IsClosed)
                {
                    return (!(curArray.Size > 2)) ? null : curArray.CreatePolyLine();
                }
                else
                {
                    if (curArray.Size > 2)
                    {
                        var pl = curArray.CreatePolyLine();
                        var length = pl.ToLines()[0].GetEndPoint(0).DistanceTo(pl.ToLines()[pl.ToLines().Count - 1].GetEndPoint(1));
                        if (length <= ZeroLengthTolerance)
                        {
                            return null;
                        }
                        else
                        {

                            return pl;
                        }
                    }

                    else
                    {
                        return null;
                    }
                }
            }
            // Without ignoreClosed, whatever segments were built, in any number, go straight to
            // CreatePolyLine.
            return curArray.CreatePolyLine();

        }

        /// <summary>
        /// 从 Cad的轮廓线转成polyline  详图专用
        /// </summary>
        /// <param name="cadPolyLine">cad 数据线</param>
        /// <param name="transform">转换的变换高度</param>
        /// <param name="ignoreClosed">忽略闭合，使用闭合时需要判断长和宽是否都小于0.1m,小于则忽略</param>
        /// <returns></returns>
        public static PolyLine Cad2RevitForDetailDraw(CADPolyLine cadPolyLine, Transform transform, bool ignoreClosed = true)
        {
            // Same as Cad2Revit, except the last vertex never adds a closing segment, even when
            // the polyline is closed. Under ignoreClosed a closed square (three segments) still
            // passes the greater-than-two check, while a closed triangle (two segments) gives
            // null.
            var vertexs = cadPolyLine.FindBy(typeof(CADVertex)).Select(t => t as CADVertex)
              .Select(o => XcXYZEx.SetValueOfZ(XcXYZEx.ConvertFeetXYZ(o.Point), 0)).ToList();
            var curArray = new CurveArray();
            for (var index = 0; index < vertexs.Count; index++)
            {
                if (vertexs.Count == 2)
                {
                    if (vertexs[index].DistanceTo(vertexs[index == vertexs.Count - 1 ? index - 1 : index + 1]) <= ZeroLengthTolerance) { continue; }
                }

                Curve curve;
                if (index == vertexs.Count - 1)
                {
                    continue;
                }
                else
                {
                    curve = Line.CreateBound(transform.OfPoint(vertexs[index]), transform.OfPoint(vertexs[index + 1]));
                }
                curArray.Append(curve);
            }
            if (ignoreClosed)
            {
                if (cadPolyLine.IsClosed)
                {
                    return (!(curArray.Size > 2)) ? null : curArray.CreatePolyLine();
                }
                else
                {
                    if (curArray.Size > 2)
                    {
                        var pl = curArray.CreatePolyLine();
                        var length = pl.ToLines()[0].GetEndPoint(0).DistanceTo(pl.ToLines()[pl.ToLines().Count - 1].GetEndPoint(1));
                        if (length <= ZeroLengthTolerance)
                        {
                            return null;
                        }
                        else
                        {

                            return pl;
                        }
                    }

                    else
                    {
                        return null;
                    }
                }
            }
            return curArray.CreatePolyLine();

        }

        /// <summary>
        /// 从 Cad的轮廓线转成polyline
        /// </summary>
        /// <param name="cadPolyLine">cad 数据线</param>
        /// <returns></returns>
        public static List<Line> Cad2RevitAllLine(CADPolyLine cadPolyLine)
        {
            // No transform is applied here; points are only converted and flattened.
            var vertexs = cadPolyLine.FindBy(typeof(CADVertex)).Select(t => t as CADVertex)
              .Select(o => XcXYZEx.SetValueOfZ(XcXYZEx.ConvertFeetXYZ(o.Point), 0)).ToList();
            var curArray = new List<Line>();
            for (int index = 0; index < vertexs.Count; index++)
            {
                Line curve;
                if (index == vertexs.Count - 1)
                {
                    curve = Line.CreateBound(vertexs[index], vertexs[0]);
                }
                else
                {
                    curve = Line.CreateBound(vertexs[index], vertexs[index + 1]);
                }
                curArray.Add(curve);
            }
            // Every vertex first makes a line, including the closing one, and open polylines then
            // drop that last line. Example: an open three-vertex polyline builds three lines and
            // returns two.
            if (cadPolyLine.IsClosed == false && curArray.Count > 0)
            {
                curArray.Remove(curArray.Last());
            }
            return curArray;
        }

        /// <summary>
        /// 从 Cad的轮廓线转成polyLine
        /// </summary>
        /// <param name="cadPolyLine">cad 数据线</param>
        /// <param name="transform">转换的变换高度</param>
        public static List<Line> Cad2RevitLine(CADPolyLine cadPolyLine, Transform transform)
        {
            // The closing line is always added, whatever IsClosed says, so an open three-vertex
            // polyline gives three lines.
            var vertexs = cadPolyLine.FindBy(typeof(CADVertex)).Select(t => t as CADVertex)
              .Select(o => transform.OfPoint(XcXYZEx.SetValueOfZ(XcXYZEx.ConvertFeetXYZ(o.Point), 0))).ToList();

            List<Line> result = new List<Line>();
            for (int index = 0; index < vertexs.Count; index++)
            {
                if (index == vertexs.Count - 1)
                {
                    result.Add(Line.CreateBound(vertexs[index], vertexs[0]));
                }
                else
                {
                    result.Add(Line.CreateBound(vertexs[index], vertexs[index + 1]));
                }
            }
            return result;
        }

        /// <summary>
        /// 从 非闭合Cad的轮廓线转成PolyLine, 并且删除两点重合的点
        /// </summary>
        /// <param name="cadPolyLine">cad 数据线</param>
        /// <param name="transform">转换的变换高度</param>
        public static List<Line> NoCloseLineCad2RevitLine(CADPolyLine cadPolyLine, Transform transform)
        {
            var vertexs = cadPolyLine.FindBy(typeof(CADVertex)).Select(t => t as CADVertex)
              .Select(o => transform.OfPoint(XcXYZEx.SetValueOfZ(XcXYZEx.ConvertFeetXYZ(o.Point), 0))).ToList();

            List<Line> result = new List<Line>();
            for (int index = 0; index < vertexs.Count; index++)
            {
                if (index == vertexs.Count - 1)
                {
                    continue;
                }
                else
                {
                    var point = vertexs[index];
                    // Consecutive vertices within 0.01 in both X and Y, measured after the
                    // transform, are skipped, and no closing line is made. Example: (0,0),
                    // (0.005,0), (5,0) gives a single line from (0.005,0) to (5,0).
                    if (Math.Abs(vertexs[index + 1].X - point.X) < 0.01 && Math.Abs(vertexs[index + 1].Y - point.Y) < 0.01)
                    {
                        continue;
                    }
                    else
                    {
                        result.Add(Line.CreateBound(vertexs[index], vertexs[index + 1]));
                    }

                }
            }
            return result;
        }

        /// <summary>
        /// 从 Cad的轮廓线转成polyline
        /// </summary>
        /// <param name="cadPolyLine">cad 数据线</param>
        /// <param name="instanceTrf">转换的变换高度</param>
        /// <returns></returns>
        public static List<Line> Cad2RevitAllLine(CADPolyLine cadPolyLine, Transform instanceTrf)
        {
            // Unlike the other converters, the transform is applied before Z is set to 0, so the
            // points stay flat even when the transform has a Z offset. Only consecutive pairs are
            // joined; there is no closing line whatever IsClosed says.
            var points = cadPolyLine.FindBy(typeof(CADVertex)).Select(t => t as CADVertex).Select(cadVertex =>
                XcXYZEx.SetValueOfZ(instanceTrf.OfPoint(XcXYZEx.ConvertFeetXYZ(cadVertex.Point)), 0)).ToList();
            var result = new List<Line>();
            for (int index = 0; index < points.Count - 1; index++)
            {
                result.Add(Line.CreateBound(points[index], points[index + 1]));
            }
            return result;
        }

        /// <summary>
        /// 从Dwg中获取指定图层构建Revit的详图线
        /// </summary>
        /// <param name="dwgFile">Dwg文件路径</param>
        /// <param name="rect">矩形框</param>
        /// <returns></returns>
        public static List<Line> GetDwgLineLayerInfoToLine(string dwgFile, Rectangle3D rect)
        {
            var result = new List<Line>();
            if (string.IsNullOrWhiteSpace(dwgFile)) return result;

            var cadImage = GetCadImage<CADImageDXF>(dwgFile);
            if (cadImage == null) return result;

            // Entities are taken from every layer; only those that are CADPolyLine are used below.
            var lineLayers = cadImage.FindBy("LINE").Concat(cadImage.FindBy("POLYLINE"))
              .Concat(cadImage.FindBy("LWPOLYLINE")).ToList();
            foreach (CADPolyLine line in lineLayers.OfType<CADPolyLine>())
            {
                var lstLine = Cad2RevitAllLine(line);
                if (lstLine.Count > 0)
                {
                    if (lstLine[0].GetEndPointXyz(0) == null ||
                        lstLine[0].GetEndPointXyz(0) == null) continue;

                    // A line is kept only when both endpoints lie strictly inside the rectangle in
                    // X and Y, so lines touching the border are excluded. No transform is applied,
                    // so rect must use the same coordinates as the converted points.
                    var filteredLayers =
                      lstLine.Where(o =>
                        rect.LowerLeft.X < o.GetEndPointXyz(0).X &&
                        rect.LowerLeft.Y < o.GetEndPointXyz(0).Y &&
                        rect.UpperRight.X > o.GetEndPointXyz(0).X &&
                        rect.UpperRight.Y > o.GetEndPointXyz(0).Y
                        && rect.LowerLeft.X < o.GetEndPointXyz(1).X &&
                        rect.LowerLeft.Y < o.GetEndPointXyz(1).Y &&
                        rect.UpperRight.X > o.GetEndPointXyz(1).X &&
                        rect.UpperRight.Y > o.GetEndPointXyz(1).Y).ToList();
                    if (filteredLayers.Count > 0) result.AddRange(filteredLayers);
                }
            }
            return result;
        }

        /// <summary>
        /// 从Dwg中获取矩形框内的文本
        /// </summary>
        /// <param name="dwgFile">Dwg文件路径</param>
        /// <param name="rect">矩形框</param>
        /// <returns></returns>
        public static List<XcText> GetDwgdbTextLayerInfo(string dwgFile, Rectangle3D rect)
        {
            var result = new List<XcText>();

            if (string.IsNullOrWhiteSpace(dwgFile)) return result;

            var cadImage = GetCadImage<CADImageDXF>(dwgFile);

            if (cadImage == null) return result;

            // TEXT and MTEXT entities are read from every layer.
            var textLayer = cadImage.FindBy("TEXT").Concat(cadImage.FindBy("MTEXT")).ToList();
            foreach (CADEntity entity in textLayer)
            {
                switch (entity)
                {
                    case CADTextEntity textEntity:
                        // Insertion points are tested after XcDoubleEx.MmToFeet on each
                        // coordinate, with strict bounds. The stored point comes from
                        // ConvertFeetXYZ with Z set to 0 and no transform, and XcText is built
                        // without a layer.
                        if (rect.LowerLeft.X < XcDoubleEx.MmToFeet(textEntity.InsertPoint.X) &&
                            rect.LowerLeft.Y < XcDoubleEx.MmToFeet(textEntity.InsertPoint.Y) &&
                            rect.UpperRight.X > XcDoubleEx.MmToFeet(textEntity.InsertPoint.X) &&
                            rect.UpperRight.Y > XcDoubleEx.MmToFeet(textEntity.InsertPoint.Y))
                        {
                            result.Add(new XcText(XcXYZEx.SetValueOfZ(XcXYZEx.ConvertFeetXYZ(textEntity.InsertPoint), 0),
                              XcXYZEx.SetValueOfZ(XcXYZEx.ConvertFeetXYZ(textEntity.InsertPoint), 0), textEntity.ToString()));
                        }

                        break;
                    case CADText text:
                        if (rect.LowerLeft.X < XcDoubleEx.MmToFeet(text.Point0.X) &&
                           rect.LowerLeft.Y < XcDoubleEx.MmToFeet(text.Point0.Y) &&
                           rect.UpperRight.X > XcDoubleEx.MmToFeet(text.Point0.X) &&
                           rect.UpperRight.Y > XcDoubleEx.MmToFeet(text.Point0.Y))
                        {
                            result.Add(new XcText(XcXYZEx.SetValueOfZ(XcXYZEx.ConvertFeetXYZ(text.Point0), 0),
                              XcXYZEx.SetValueOfZ(XcXYZEx.ConvertFeetXYZ(text.Point0), 0), text.CaptionString));
                        }
                        break;
                    case CADMText mText:
                        if (rect.LowerLeft.X < XcDoubleEx.MmToFeet(mText.Point0.X) &&
                           rect.LowerLeft.Y < XcDoubleEx.MmToFeet(mText.Point0.Y) &&
                           rect.UpperRight.X > XcDoubleEx.MmToFeet(mText.Point0.X) &&
                           rect.UpperRight.Y > XcDoubleEx.MmToFeet(mText.Point0.Y))
                        {
                            result.Add(new XcText(XcXYZEx.SetValueOfZ(XcXYZEx.ConvertFeetXYZ(mText.Point0), 0),
                               XcXYZEx.SetValueOfZ(XcXYZEx.ConvertFeetXYZ(mText.Point0), 0), mText.CaptionString));
                        }
                        break;
                }
            }
            return result;
        }
    }
}
