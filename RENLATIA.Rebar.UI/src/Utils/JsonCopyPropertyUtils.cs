/*
 * Copies rebar detailing from one Revit family instance to another of the same structural type and
 * returns it as a JSON string. The file also holds several separate helpers. CopyDetail sends
 * columns, beams and footings to their conversion classes. Columns whose type name contains GLZ or
 * QZZ, and columns whose standard conversion fails, go through the CopyDetail_FJ variants instead;
 * each of those builds a transform and passes it to TransFormJson, which serializes the
 * transformed coordinates together with the detail. The helpers cover picking a lap setting by
 * group and diameter range, finding elements inside an element's bounding box, a
 * diameter-to-weight lookup, and a depth-first WPF visual-tree search.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System;
using System.Collections.Generic;
using System.Linq;
using RENLATIA.Common.Model;
using RENLATIA.Rebar.UI.Model;
using RENLATIA.Structural.Import.Rebar;
using RENLATIA.Structural.RebarCalculate;

namespace RENLATIA.Rebar.UI.Utils
{
    /// <summary>
    /// Json属性复制工具
    /// </summary>
    public class CopyDetailGroup
    {

        /// <summary>
        /// 复制构件配筋
        /// </summary>
        /// <param name="fromElem">源构件</param>
        /// <param name="toElem">目标构件</param>
        /// <returns></returns>
        public bool CopyDetail(FamilyInstance fromElem, FamilyInstance toElem, out string rebarJson)
        {
            // Set before any branch so the out parameter always has a value; when the two elements
            // differ in structural type, or no branch applies, the caller gets an empty string and
            // false.
            rebarJson = string.Empty;

            //获取许选择的构件类型的实体
            bool result = false;

            // 转换构件类型
            // 复制功能并不支持不同类型各节点之间内容交互

            // 构件类型为柱
            if (fromElem.StructuralType == StructuralType.Column && toElem.StructuralType == StructuralType.Column)
            {
                //地下管廊柱特殊情况处理
                var typeParam = toElem.ParametersMap.get_Item("类型");
                // AsString returns null for parameters not stored as text, so the formatted value
                // is tried next; the final empty string keeps the Contains checks below from
                // failing on null.
                var typeName = typeParam.AsString() ?? typeParam.AsValueString() ?? string.Empty;

                //地下管廊特战局钢筋保存调用
                if (typeName.Contains("GLZ"))
                {
                    // GLZ is tested before QZZ, so a type name containing both takes this path.
                    // The method reports true without checking what JSON was produced.
                    CopyDetail_FJ2(fromElem, toElem, ref rebarJson);
                    return true;
                }

                if (typeName.Contains("QZZ"))
                {
                    // The QZZ path uses only the target element; the source column's detailing is
                    // not read.
                    CopyDetail_FJ1(toElem, ref rebarJson);
                    return true;
                }

                // ConversionData fills columnDetail only on success; a false result sends the
                // column to the geometry-based fallback below.
                result = new RebarConversionColumn().ConversionData(fromElem, toElem, out var columnDetail);
                if (result)
                {
                    // Serialization needs both the source element and the converted detail, so it
                    // runs only after a successful conversion.
                    rebarJson = new RebarConversionColumn().SaveRebarJson(fromElem, columnDetail);
                }
                else
                {
                    // On the fallback path the method succeeds when the copy filled rebarJson.
                    CopyDetail_FJ(fromElem, toElem, ref rebarJson);
                    result = !string.IsNullOrEmpty(rebarJson);
                }
            }

            // 构件类型为框架梁
            if (fromElem.StructuralType == StructuralType.Beam && toElem.StructuralType == StructuralType.Beam)
            {
                // Beams have no fallback: when conversion fails, rebarJson stays empty and false
                // is returned.
                result = new RebarConversionLiang().ConversionData(fromElem, toElem, out var beamDetail);
                if (result)
                {
                    rebarJson = new RebarConversionLiang().SaveRebarJson(fromElem, beamDetail);
                }
            }

            // 构件类型为基础
            if (fromElem.StructuralType == StructuralType.Footing && toElem.StructuralType == StructuralType.Footing)
            {
                // Footings follow the same rule as beams: JSON is produced only when conversion
                // succeeds.
                result = new RebarConversionFoundation().ConversionData(fromElem, toElem, out var foundationDetail);
                if (result)
                {
                    rebarJson = new RebarConversionFoundation().SaveRebarJson(fromElem, foundationDetail);
                }
            }

            // A structural type matches at most one of the three branches, so result comes from a
            // single branch or stays false, for example when copying a column onto a beam.
            return result;
        }


        /// <summary>
        /// 为变换后的数据添加变换参数
        /// </summary>
        /// <param name="transform"></param>
        /// <param name="detail"></param>
        /// <returns></returns>
        public string TransFormJson(Transform transform, XcColumnDetail detail)
        {
            string resultJson = string.Empty;
            XcColumnTransformEntity entity = new XcColumnTransformEntity();

            // Each JsonData entry is first turned into append coordinates, so these points and the
            // appended points, lines and arcs all pass through the same transform.
            var points = detail.JsonData.Select(x => x.ConvertToAppendCoords()).ToList();
            entity.AppendCoords = points.ChangeConvert(transform);

            entity.AppendPoints = detail.AppendPoints.ChangeConvert(transform);
            entity.AppendLines = detail.AppendLines.ChangeConvert(transform);
            entity.AppendArcs = detail.AppendArcs.ChangeConvert(transform);
            // The snapshot is serialized before DetailJson is assigned, so this embedded copy
            // holds the transformed geometry but not the detail JSON; reordering these lines would
            // change its content.
            entity.TransformFormJson = entity.ToJson();
            entity.DetailJson = detail.JsonData.ToJson();
            // The final JSON carries the transformed geometry, the embedded snapshot string and
            // the untransformed detail JSON.
            resultJson = entity.ToJson();
            return resultJson;
        }



        /// <summary>
        /// 复制服务中心柱钢筋
        /// </summary>
        /// <param name="fromElem"></param>
        /// <param name="toElem"></param>
        /// <param name="rebarJson"></param>
        public void CopyDetail_FJ2(FamilyInstance fromElem, FamilyInstance toElem, ref string rebarJson)
        {
            XcColumnDetailTransTheData tranEntity = new XcColumnDetailTransTheData();
            // The null-conditional chain treats a missing symbol or name as "not S1". Only a
            // source whose name contains S1 uses the four-argument constructor.
            if (fromElem.Symbol?.Name?.Contains("S1") == true)
            {
                if (toElem.Symbol?.Name?.Contains("S1") == true)
                {
                    tranEntity = new XcColumnDetailTransTheData(fromElem.GetTransform(), toElem.GetTransform(), 1, 1);
                }
                else
                {
                    tranEntity = new XcColumnDetailTransTheData(fromElem.GetTransform(), toElem.GetTransform(), 1, 0);

                }
            }
            else
            {
                // If the source is not S1, the two-argument constructor is used whatever the
                // target's name.
                tranEntity = new XcColumnDetailTransTheData(fromElem.GetTransform(), toElem.GetTransform());
            }

            //转换数据
            var resultJson = TransFormJson(tranEntity.Transform, tranEntity.columnDetail);
            //返回数据
            rebarJson = resultJson;
        }




        /// <summary>
        /// 复制非标柱钢筋
        /// </summary>
        /// <param name="fromElem"></param>
        /// <param name="toElem"></param>
        /// <param name="rebarJson"></param>
        public void CopyDetail_FJ(FamilyInstance fromElem, FamilyInstance toElem, ref string rebarJson)
        {
            // Geometry is read in the context of the target document's active view, so the edges
            // found depend on the view that is current when the copy runs.
            var view = toElem.Document.ActiveView;

            List<XYZ> lstPt = new List<XYZ>();
            //获取所点击柱子的各个边线
            var options = new Options();
            options.ComputeReferences = true;
            options.IncludeNonVisibleObjects = false;
            options.View = view;

            //用来判断两个构建的选择角度
            int angle = 0;
            //构件的参考线
            var p_Element = toElem.get_Geometry(options);
            var p_ElementDb = fromElem.get_Geometry(options);

            // For each geometry instance, only the first Line or Arc reached in its instance
            // geometry matters. A Line adds its start point flattened to Z = 0 (for example
            // (3,4,12) becomes (3,4,0)); an Arc ends the scan and adds nothing. Other objects are
            // passed over, so each instance contributes at most one point.
            foreach (GeometryObject p_Iterator in p_Element)
            {
                if (p_Iterator is GeometryInstance)
                {
                    //InstanceGeometry
                    var _geoti = (GeometryInstance)p_Iterator;
                    var _geoEleLst = _geoti.GetInstanceGeometry();
                    foreach (var o in _geoEleLst)
                    {
                        if (o is Line)
                        {
                            //边线
                            Line line = (Line)o;
                            lstPt.Add(line.GetEndPoint(0) - XYZ.BasisZ * line.GetEndPoint(0).Z);
                            break;
                        }

                        if (o is Arc)
                        {
                            break;
                        }
                    }
                }
            }


            // The same scan runs on the source column, giving lstPt_db in the same form as lstPt.
            List<XYZ> lstPt_db = new List<XYZ>();
            foreach (GeometryObject p_Iterator in p_ElementDb)
            {
                if (p_Iterator is GeometryInstance)
                {
                    //InstanceGeometry
                    var _geoti = (GeometryInstance)p_Iterator;
                    var _geoEleLst = _geoti.GetInstanceGeometry();
                    foreach (var o in _geoEleLst)
                    {
                        if (o is Line)
                        {
                            //边线
                            Line line = (Line)o;
                            lstPt_db.Add(line.GetEndPoint(0) - XYZ.BasisZ * line.GetEndPoint(0).Z);

                            break;
                        }

                        else if (o is Arc)
                        {
                            break;
                        }
                    }
                }
            }


            // 计算出锚固角钢筋垂直方向的夹角
            if (lstPt.Count == lstPt_db.Count)
            {
                var colOptions = new Options();
                options.ComputeReferences = true;
                var options1 = colOptions;
                var p_Element1 = toElem.get_Geometry(options1);

                //获取两个构件的Transform
                Transform t1 = Transform.Identity;
                Transform t2 = Transform.Identity;

                // If either element has no geometry under these options, the method returns with
                // rebarJson unchanged, which CopyDetail reads as a failed copy.
                if (p_Element1 == null || fromElem.get_Geometry(options1) == null)
                    return;
                //选择图框表格线
                GeometryObject ele1线集 = fromElem.get_Geometry(options1);
                int num = 0;
                if (ele1线集 is GeometryInstance)
                {
                    var ele1线集ab = ele1线集 as GeometryInstance;
                    if (ele1线集ab != null && ele1线集ab.Transform.IsConformal)
                    {
                        t1 = ele1线集ab.Transform;
                    }
                }

                //两构件角度的获取
                foreach (GeometryObject p_Iterator in p_Element1)
                {
                    if (p_Iterator is GeometryInstance)
                    {
                        //InstanceGeometry
                        var _geoti = (GeometryInstance)p_Iterator;
                        var _geoEleLst = _geoti.GetInstanceGeometry();
                        foreach (var o in _geoEleLst)
                        {
                            if (o is Line)
                            {
                                //边线
                                Line line = (Line)o;
                                num += 1;
                                break;
                            }

                            else if (o is Arc)
                            {
                                break;
                            }
                        }
                    }
                }
            }

            //计算变换矩阵 lstPt_db 被点击的柱子边线 lstPt 所选中的柱子边线 先将
            var tranEntity = new XcColumnDetailTransTheData();
            tranEntity.p_OriElem = fromElem;
            tranEntity.p_tgtElem = toElem;
            // The detail is a new XcColumnDetail, so TransFormJson serializes that default detail.
            // The transform comes from GetTransFormOfColumnToColumn, given the target points
            // first, then the source points, and an angle of 0.
            tranEntity.columnDetail = new XcColumnDetail();

            //转换数据
            var resultJson = TransFormJson(XcColumnDetailTransTheData.GetTransFormOfColumnToColumn(lstPt, lstPt_db, angle), tranEntity.columnDetail);
            //返回数据
            rebarJson = resultJson;
        }

        /// <summary>
        /// 复制栓钉钢筋
        /// </summary>
        /// <param name="toElem"></param>
        /// <param name="rebarJson"></param>
        public void CopyDetail_FJ1(FamilyInstance toElem, ref string rebarJson)
        {
            // No source element is set; the transform is read from TransForm_SW of an entity that
            // knows only the target.
            var tranEntity = new XcColumnDetailTransTheData();
            tranEntity.p_OriElem = null;
            tranEntity.p_tgtElem = toElem;
            tranEntity.columnDetail = new XcColumnDetail();

            //转换数据
            var resultJson = TransFormJson(tranEntity.TransForm_SW, tranEntity.columnDetail);
            //返回数据
            rebarJson = resultJson;
        }

        /// <summary>
        /// 返回暂时选中构件的外表面的点
        /// </summary>
        /// <param name="fromElem"></param>
        /// <returns></returns>
        public List<XYZ> GetOutPt(Element fromElem)
        {
            List<XYZ> lstPt = new List<XYZ>();
            // Only a FamilySymbol produces points; any other element returns null, not an empty
            // list, so callers must check for null.
            if (fromElem is FamilySymbol)
            {
                FamilySymbol _fselement = fromElem as FamilySymbol;
                lstPt = GetFsSymbolOutPt(_fselement);
                // Distinct removes repeated points using XYZ's own equality before the list is
                // returned.
                lstPt = lstPt.Distinct().ToList();
            }
            else
            {
                return null;
            }

            return lstPt;
        }

        /// <summary>
        /// 从类型族实例获取点
        /// </summary>
        /// <param name="p_Element"></param>
        /// <returns></returns>
        public List<XYZ> GetFsSymbolOutPt(FamilySymbol p_Element)
        {
            List<XYZ> lstPt = new List<XYZ>();

            // All loops from GetCurveLoops(0) are flattened into one curve list. Each curve adds
            // its start point projected to Z = 0, one point per curve in loop order.
            var _geo = p_Element.GetCurveLoops(0).SelectMany(m => m).ToList();
            _geo.ForEach(f => { lstPt.Add(f.GetEndPoint(0) - XYZ.BasisZ * f.GetEndPoint(0).Z); });
            return lstPt;
        }
    }



    /// <summary>
    /// 识别搭接方式
    /// </summary>
    public class RecognitionLapMode
    {
        /// <summary>
        /// 获取搭接方式
        /// </summary>
        /// <param name="doc">当前文档</param>
        /// <param name="rebarType">判断为梁或柱的字符串</param>
        /// <param name="rebarDiameter">上一级菜单选择的类型</param>
        /// <param name="colName">当前构件的类型</param>
        /// <param name="lstSetting">指定数据源</param>
        /// <returns></returns>
        public string GetLapMode(Document doc, string rebarType, int? rebarDiameter, string colName, List<XcLapSetting> lstSetting)
        {
            // Picks the first setting whose Group contains rebarType and whose Diameter range,
            // written as "min-max", contains rebarDiameter inclusively. For example, "12-25"
            // matches 16 and 25 but not 28.
            var fl = lstSetting.FirstOrDefault(o =>
            {
                if (o.Group.Contains(rebarType))
                {
                    string str_R = o.Diameter;
                    var min = Convert.ToDouble(str_R.Split('-').First());
                    var max = Convert.ToDouble(str_R.Split('-').Last());
                    // A null rebarDiameter makes both lifted comparisons false, so no setting
                    // matches.
                    if (min <= rebarDiameter && rebarDiameter <= max)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

                return false;
            });
            // Returns null when no setting matches.
            return fl?.LapMode;
        }
    }


    #region 检查对象相交

    /// <summary>
    /// find those structural floor intersected to the original model.
    ///实物与轴线相交
    /// </summary>
    public class SolidIntersectHelper
    {
        /// <summary>
        /// document object
        /// </summary>
        Document doc;
        /// <summary>
        /// 被相交的物体集合
        /// </summary>
        List<ElementId> elementsBeIntersected;
        /// <summary>
        /// 相交过滤的标高集合
        /// </summary>
        List<ElementId> levelIdsList;
        /// <summary>
        /// solid intersected with floors constructor.
        /// </summary>
        public SolidIntersectHelper(Document doc)
        {
            // Only the document is stored. The level list and the exclusion list start as null;
            // SetElements fills the exclusion list.
            this.doc = doc;
        }

        /// <summary>
        /// implement the intersection test.
        /// </summary>
        public IList<Element> IntersectTest(Element elem)
        {
            // Passing null asks for the element's model-space box; only its two corners are used.
            var bbox = elem.get_BoundingBox(null);
            var minPoint = bbox.Min;
            var maxPoint = bbox.Max;
            return IntersectTest(minPoint, maxPoint);
        }

        /// <summary>
        /// implement the intersection test.
        /// </summary>
        public IList<Element> IntersectTest(XYZ min, XYZ max)
        {
            // The four corners form the box's footprint at its lowest Z; extruding it upward by
            // max.Z - min.Z rebuilds the box as a solid. For example, min (0,0,0) and max (2,3,4)
            // give a 2×3 rectangle extruded by 4.
            XYZ p0 = new XYZ(min.X, min.Y, min.Z);
            XYZ p1 = new XYZ(max.X, min.Y, min.Z);
            XYZ p2 = new XYZ(max.X, max.Y, min.Z);
            XYZ p3 = new XYZ(min.X, max.Y, min.Z);
            CurveLoop profile = new CurveLoop();
            profile.Append(Line.CreateBound(p0, p1));
            profile.Append(Line.CreateBound(p1, p2));
            profile.Append(Line.CreateBound(p2, p3));
            profile.Append(Line.CreateBound(p3, p0));
            var solid = GeometryCreationUtilities.CreateExtrusionGeometry(new List<CurveLoop> { profile }, XYZ.BasisZ, max.Z - min.Z);

            FilteredElementCollector collector = new FilteredElementCollector(doc);
            // Collects non-type elements whose geometry intersects the box. The element that
            // supplied the box can appear in the result unless it is excluded.
            collector.WhereElementIsNotElementType().WherePasses(new ElementIntersectsSolidFilter(solid));

            //指定过滤条件，如果给定过滤条件不为空，则相交对象要在指定的标高上
            if (levelIdsList != null && levelIdsList.Count > 0)
            {
                // A single level filter is used as it is; several are combined with
                // LogicalOrFilter so that an element on any listed level passes.
                var levelFilters = levelIdsList.Select(id => (ElementFilter)new ElementLevelFilter(id)).ToList();
                collector.WherePasses(levelFilters.Count == 1 ? levelFilters[0] : new LogicalOrFilter(levelFilters));
            }
            else if (elementsBeIntersected != null)
            {
                // Exclusions apply only when no level list is set; the two filters are
                // alternatives, never combined.
                collector.WhereElementIsNotElementType()
                         .Excluding(elementsBeIntersected);
            }

            return collector.ToElements();
        }

        /// <summary>
        /// set the level(s) to allow the floors distribute.
        /// </summary>
        /// <param name="levelIds">the id(s) of the level(s) you would like to function.</param>
        /// <param name="givenLevelIsFloorBeam">梁板顶标高相交在板顶，如果为否，不包含板顶.</param>
        public List<ElementId> SetIntersectionLevel(ElementId[] levelIds, bool givenLevelIsFloorBeam)
        {
            List<Level> levelList = new List<Level>();
            List<ElementId> result = new List<ElementId>();

            for (int i = 0; i < levelIds.Length; i++)
            {
                // Each id is resolved with an as-cast, so an id that is not a level gives a null
                // entry.
                Level levelTempt = doc.GetElement(levelIds[i]) as Level;
                levelList.Add(levelTempt);
            }

            levelList.Sort((Level c1, Level c2) => { return c1.Elevation.CompareTo(c2.Elevation); });

            for (int i = 0; i < levelIds.Length; i++)
            {
                foreach (Level level in levelList)
                {
                    if (level.Id != levelIds[i])
                        continue;

                    // For the matched level, every level in the document is compared against it,
                    // by signed elevation difference (other minus given).
                    FilteredElementCollector colecor = new FilteredElementCollector(doc);
                    colecor.OfClass(typeof(Level));
                    IList<Element> listing = colecor.ToElements();

                    for (int j = 0; j < listing.Count; j++)
                    {
                        Level currentLevel = listing[j] as Level;
                        double distance = currentLevel.Elevation - level.Elevation;
                        if (distance.Equals(0))
                            continue;
                        if (givenLevelIsFloorBeam)
                        {
                            // Floor-beam mode also accepts levels slightly below the given one.
                            // With the given level at 3.0, a level at 2.999 (difference -0.001)
                            // passes here but not in the other branch, and a level at 12.5
                            // (difference 9.5) passes in both.
                            if (distance > -0.002 && distance < 10)
                                result.Add(currentLevel.Id);
                        }
                        else
                        {
                            if (distance > 0 && distance < 10)
                                result.Add(currentLevel.Id);
                        }

                    }
                    // Once the level matching this id is handled, the search moves on to the next
                    // id. A level near several given ids is added once for each, so the result can
                    // contain duplicates.
                    break;
                }
            }

            // Only the first given id is appended, at the end of the list. An empty array appends
            // null.
            result.Add(levelIds.FirstOrDefault());

            return result;
        }

        /// <summary>
        /// set the elements not be counted.
        /// </summary>
        /// <param name="Ids"></param>
        public void SetElements(ICollection<ElementId> Ids)
        {
            // Copies the ids into a new list, so later changes to the caller's collection do not
            // change the filter.
            elementsBeIntersected = new List<ElementId>(Ids);
        }
    }
    #endregion

    /// <summary>
    /// 钢筋体积质量
    /// </summary>
    public class RebarWeight
    {
        /// <summary>
        /// 钢筋密度
        /// </summary>
        Dictionary<int, double> dicRebarWight = new Dictionary<int, double>
        {
            {4,0.102 },
            {6,0.222},
            {8,0.395},
            {10,0.617},
            {12,0.888},
            {14,1.21},
            {16,1.58},
            {18,2},
            {20,2.47},
            {22,2.98},
            {25,3.85},
            {28,4.83},
            {32,6.31},
            {36,7.99},
            {40,9.87},
            {50,15.42}
        };

        /// <summary>
        /// 获取钢筋比重
        /// </summary>
        /// <param name="diameter"></param>
        /// <returns></returns>
        public double GetWeight(int diameter)
        {
            // Diameters not in the table use the entry for 40. For example, 12 gives 0.888, while
            // 9 gives 9.87.
            return dicRebarWight.ContainsKey(diameter) ? dicRebarWight[diameter] : dicRebarWight[40];
        }
    }



    public class WPFSelectChildrenControl
    {
        /// <summary>
        /// Searches depth-first in pre-order: child i is checked, and then its whole subtree is
        /// searched, before child i+1 is looked at. A match deep under the first child therefore
        /// beats a later direct child. A matching child's own subtree is not searched, and null is
        /// returned when nothing matches.
        /// </summary>
        public static ChildType FindVisualChild<ChildType>(System.Windows.DependencyObject obj)
          where ChildType : System.Windows.DependencyObject
        {
            for (int i = 0; i < System.Windows.Media.VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                var child = System.Windows.Media.VisualTreeHelper.GetChild(obj, i);
                if (child != null && child is ChildType)
                {
                    return (ChildType)child;
                }
                else
                {
                    ChildType childOfChild = FindVisualChild<ChildType>(child);
                    if (childOfChild != null)
                        return childOfChild;
                }
            }
            return null;
        }
    }
}
