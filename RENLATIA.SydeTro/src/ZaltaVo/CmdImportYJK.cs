/*
 * Imports a YJK .t3 file into the active Revit document and then fills structural data storey by
 * storey. Execute asks for the file and loads it through TransYJK, which also supplies
 * OutFileInfos and creates the default dimension layers. It then sorts the levels by elevation and
 * builds a set of collectors that all share one SydeTroCollector. Each storey with a level of the
 * same name feeds the load, eccentricity, joint, facing-load and special-member collectors, and a
 * concrete strength record is created or updated for it. The special-member passes run once at the
 * end. FindInvertElement, GetSolid and ResetWall are separate Revit helpers that Execute does not
 * call.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;

using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System.Windows.Forms;
using RENLATIA.SydeTro.BLL;
using RENLATIA.SydeTro.Material;
using RENLATIA.SydeTro.Section;
using RENLATIA.SydeTro.Utils;
using RENLATIA.SydeTro;
using System.Drawing;
using WF = System.Windows.Forms;
using Autodesk.Revit.UI.Selection;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Loads;
using TransYJK;
using RENLATIA.Service;
namespace ZaltaVo
{
    /// <summary>
    /// Command that imports a YJK .t3 file into the active Revit document and then carries the data
    /// over storey by storey.
    /// </summary>
    public class CmdImportYJK
    {
        double maxPjl = 0;
        public Result Execute(
          ExternalCommandData commandData,
          ref string message,
          ElementSet elements)
        {
            XCLicense objL = new XCLicense();
            objL.Version("");

            string filePath = null, dataPath = null;
            int modelFloorCount = 0, matchFloorCount = 0, layersCount = 0;
            using (System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog())
            {
                dialog.Filter = "YJK文件（*.t3）|*.t3|所有文件（*.*）|*.*";
                // Cancelling returns before any file is loaded or the document is touched.
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return Result.Cancelled;
                }

                filePath = dialog.FileName;

                dataPath = Path.GetDirectoryName(filePath);
                // The wait cursor covers only the file load and layer creation.
                Cursor.Current = Cursors.WaitCursor;
                // Both the loaders and the level matching below need the model to have been loaded
                // from the file first.
                TransYJK.TransYJK.LoadFromYJK(filePath, dataPath, commandData.Application.ActiveUIDocument.Document, out modelFloorCount, out matchFloorCount);
                TransYJK.TransYJK.CreateDefaultDimLayers(commandData.Application.ActiveUIDocument.Document, out layersCount);

                Cursor.Current = Cursors.Default;
            }
            #region 相关类(族类)的构造实例
            var doc = commandData.Application.ActiveUIDocument.Document;
            Document docFamily = null;
            // Finds the first family whose name contains the given text. EditFamily returns that
            // family's own document, and docFamily stays null when no family matches.
            Element ele = new FilteredElementCollector(doc).OfClass(typeof(Family)).FirstOrDefault((Element o) => o.Name.Contains("三维"));
            if (ele != null)
            {
                docFamily = doc.EditFamily(ele as Family);
            }
            // Levels sorted by elevation. Storeys are matched by exact level name, and storeys
            // whose level is not found are skipped.
            Level[] allLevels = new FilteredElementCollector(doc).OfClass(typeof(Level)).ToArray<Element>().Cast<Level>().ToArray<Level>();
            // The sort runs in ascending order. With duplicate level names, the lowest elevation
            // wins, because FirstOrDefault scans this sorted array.
            Array.Sort<Level>(allLevels, (a, b) => a.Elevation.CompareTo(b.Elevation));

            #region 楼面恒载、活荷载、梁间荷载、偏心、梁铰接、面层荷载、特殊构件、构件材料强度、构件钢筋信息
            // Every collector below gets the same document and this shared collector. The three
            // FenBuLoadCollector instances are built identically and differ only in the variable
            // that holds them.
            SydeTroCollector objCollector = new SydeTroCollector(doc);                     //构件集合管理
            FenBuLoadCollector loadCase1 = new FenBuLoadCollector(doc, objCollector);      //楼面恒载
            FenBuLoadCollector loadCase2 = new FenBuLoadCollector(doc, objCollector);      //楼面活荷载
            FenBuLoadCollector loadCase3 = new FenBuLoadCollector(doc, objCollector);      //梁间荷载
            FillEccentricity pData0 = new FillEccentricity(doc, objCollector);             //偏心
            FillJointRelease collector = new FillJointRelease(doc, objCollector);          //梁铰接信息
            FillFloorFacingLoad collector2 = new FillFloorFacingLoad(doc, objCollector);   // 填充楼板面层荷载
            FillSpecialTag tag = new FillSpecialTag(doc, objCollector);                    //特殊构件
            ConcreteStrengthCollector concreteCollector = new ConcreteStrengthCollector(doc, objCollector); //构件材料强度               
            PassTensionReinForceCollector reinforceCollector = new PassTensionReinForceCollector(doc, objCollector);//构件钢筋信息             

            ProgressPanel panel = new ProgressPanel();
            // The bar counts every storey, including ones skipped for having no level.
            panel.progressBar2.Maximum = TransYJK.TransYJK.OutFileInfos.Count;
            panel.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            // Show is non-modal, so the loop keeps running while the panel updates.
            panel.Show();
            #endregion
            #endregion
            RENLATIA.SydeTro.Loads.PostProcessCollector postCollector = new RENLATIA.SydeTro.Loads.PostProcessCollector(doc, objCollector);// 前后处理参数

            foreach (YJKOutFileInfo item in TransYJK.TransYJK.OutFileInfos)   //一层一层来处理
            {
                // Value is the storey's 1-based position, so the last storey sets the bar to
                // Maximum.
                panel.progressBar2.Value = TransYJK.TransYJK.OutFileInfos.IndexOf(item) + 1;
                panel.txtTip.Text = "导入 " + item.strLevelName;
                string levelName = item.strLevelName;
                Level p_Level = allLevels.FirstOrDefault((o) => o.Name == levelName);
                if (p_Level == null)
                {
                    continue;
                }
              
                // The load collectors receive only the level name. The others receive the whole
                // storey record.
                loadCase1.Add(levelName);
                loadCase2.Add(levelName);
                loadCase3.Add(levelName);
                pData0.Add(item);
                collector.Add(item); //梁铰接处理
                tag.Add(item);
                collector2.Add(item);
                #region 构件材料强度与钢筋面积处理
                // An existing strength record for this level is updated in place; otherwise a new
                // one is added further down.
                bool blnHave = false; //标示这一标高下是否已经设置
                if (concreteCollector != null)
                {
                    // A level name with no record gives -1 and falls through to the creation
                    // branch below.
                    int index = concreteCollector.FindIndex(t => t.m_strLevelName == levelName);
                    if (index != -1)
                    {
                        blnHave = true;
                        // Girders, columns and walls found in the type string drop flags 0, 2 and
                        // 3 (walls also 5). Entries left zero the matching reinforcement below.
                        List<int> flags = new List<int> { 0, 1, 2, 3, 4, 5 };
                        // Existing records use their own stored GirType. New records read GirType
                        // from the storey's SelfWeight[0].
                        var temp1 = concreteCollector[index].GirType;
                        int type = 0;
                        foreach (var vv in temp1)
                        {
                            if (vv == '梁')
                            {
                                flags.Remove(4);
                                flags.Remove(0);
                                // GirderInfor and ColumnInfor are indexed by the character's
                                // position in GirType, so the data arrays must line up with that
                                // string.
                                concreteCollector[index].GirTopTensionSteelReinfArea = item.FloorLiveAndLine[0].GirderInfor[type].STGirder_TopStruc;
                                concreteCollector[index].GirBottomTensionSteelReinfArea = item.FloorLiveAndLine[0].GirderInfor[type].STGirder_BotStruc;
                            }
                            else if (vv == '柱')
                            {
                                flags.Remove(2);
                                concreteCollector[index].ColTensionSteelReinfArea = item.FloorLiveAndLine[0].ColumnInfor[type].STColumn_STLSum;

                            }
                            else if (vv == '墙')
                            {
                                flags.Remove(5);
                                flags.Remove(3);
                                // Walls always read WallParam[0], unlike girders and columns,
                                // which are indexed by character position.
                                concreteCollector[index].WallTensionSteelReinfArea = item.FloorLiveAndLine[0].WallParam[0].STWall_STLSum;

                            }
                            // Every character advances the index, including characters that match
                            // none of the three types.
                            ++type;
                        }
                        // FloorBar's length bounds the loop. FloorInfor and the three area arrays
                        // need at least that many entries.
                        var temp2 = concreteCollector[index].FloorBar;
                        for (int i = 0; i < temp2.Length; ++i)
                        {
                            ConcreteStrength t = concreteCollector[index];
                            t.FloorTensionSteelReinfAreaX[i] = item.FloorLiveAndLine[0].FloorInfor[i].STFloor_STLsumX;
                            t.FloorTensionSteelReinfAreaY[i] = item.FloorLiveAndLine[0].FloorInfor[i].STFloor_STLsumY;
                            t.FloorTensionSteelReinfAreaXY[i] = item.FloorLiveAndLine[0].FloorInfor[i].STFloor_STLsumXY;

                        }
                        if (flags.Count != 0)
                        {
                            // For example, a type string with one girder and one column leaves
                            // flags 1, 3 and 5. Flag 3 zeroes the wall area, flag 5 zeroes floor
                            // entry 0, and flag 1 is skipped.
                            for (int i = 0; i < flags.Count; ++i)
                            {

                                ConcreteStrength t = concreteCollector[index];

                                int flag = flags[i];
                                if (flag == 0)
                                {
                                    t.GirTopTensionSteelReinfArea = 0;
                                    t.GirBottomTensionSteelReinfArea = 0;
                                    continue;
                                }
                                if (flag == 2)
                                {
                                    t.ColTensionSteelReinfArea = 0;
                                    continue;
                                }

                                if (flag == 3)
                                {
                                    t.WallTensionSteelReinfArea = 0;
                                    continue;
                                }
                                // Flags 1, 4 and 5 reach this point. Flags whose index flag-5 is
                                // negative have no floor entry and are skipped.
                                int i1 = flag - 5;
                                if (i1 < 0) continue;
                                // For example, flag 5 gives i1 0, so only the first floor entry is
                                // cleared.
                                t.FloorTensionSteelReinfAreaX[i1] = 0;
                                t.FloorTensionSteelReinfAreaY[i1] = 0;
                                t.FloorTensionSteelReinfAreaXY[i1] = 0;
                            }
                        }
                        // Load marks records refreshed from a file; new ones start false.
                        concreteCollector[index].Load = true;

                    }
                }
                // Also reached when concreteCollector has no record for this level.
                if (!blnHave)
                {
                    ConcreteStrength con = new ConcreteStrength();
                    con.m_strLevelName = levelName;
                    // Fields for member types absent from this string are not assigned here.
                    var temp1 = item.SelfWeight[0].GirType;
                    int type1 = 0;
                    foreach (var vv in temp1)
                    {
                        if (vv == '梁')
                        {
                            con.GirTopTensionSteelReinfArea = item.FloorLiveAndLine[0].GirderInfor[type1].STGirder_TopStruc;
                            con.GirBottomTensionSteelReinfArea = item.FloorLiveAndLine[0].GirderInfor[type1].STGirder_BotStruc;
                        }
                        else if (vv == '柱')
                        {
                            con.ColTensionSteelReinfArea = item.FloorLiveAndLine[0].ColumnInfor[type1].STColumn_STLSum;
                        }
                        else if (vv == '墙')
                        {
                            con.WallTensionSteelReinfArea = item.FloorLiveAndLine[0].WallParam[0].STWall_STLSum;
                        }
                        ++type1;
                    }

                    // This relies on the new record's area arrays already holding at least
                    // FloorBar.Length entries.
                    var temp2 = item.SelfWeight[0].FloorBar;
                    for (int i = 0; i < temp2.Length; ++i)
                    {
                        con.FloorTensionSteelReinfAreaX[i] = item.FloorLiveAndLine[0].FloorInfor[i].STFloor_STLsumX;
                        con.FloorTensionSteelReinfAreaY[i] = item.FloorLiveAndLine[0].FloorInfor[i].STFloor_STLsumY;
                        con.FloorTensionSteelReinfAreaXY[i] = item.FloorLiveAndLine[0].FloorInfor[i].STFloor_STLsumXY;
                    }
                    con.Load = false;


                    concreteCollector.Add(con);
                }


                #endregion
            }
            panel.Close();
            // Special members are handled only after every storey has been added.
            tag.HandleRigid();
            tag.HandleWall();
            tag.HandleColumn();
            tag.HandleGridColumn();
            // Succeeded is returned even when every storey was skipped for lacking a level.
            return Result.Succeeded;
        }
               
        /// <summary>
        /// 查找包含point的线
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="p_Element"></param>
        /// <returns> 用一个list存储能包含这个点的所有线</returns>
        public IList<Element> FindInvertElement(Document doc, Element p_Element)
        {
            List<Element> lst = new List<Element>();
            // Finds model curves at the same elevation whose start-to-point direction lines up
            // with the start-to-end direction, within the DoubleComparable tolerance.
            double elevation = p_Element.LookupParameter("标高").AsDouble();
            // Every model curve in the document is checked. Curves at other elevations are skipped
            // through the DoubleComparable zero test.
            FilteredElementCollector modelCurves = new FilteredElementCollector(doc).OfClass(typeof(ModelCurve));
            foreach (Element obj in modelCurves)
            {
                ModelCurve p_ModelCurveVec        = obj as ModelCurve;
                if (DoubleComparable.isZero(elevation - p_ModelCurveVec.LookupParameter("标高").AsDouble(), false))
                {
                    XYZ start = p_ModelCurveVec.GeometryCurve.GetEndPoint(0);
                    XYZ end = p_ModelCurveVec.GeometryCurve.GetEndPoint(1);
                    // v runs from end to start, and p runs from the point to start.
                    XYZ v = start.Subtract(end);
                    XYZ p = start.Subtract((p_Element.Location as LocationPoint).Point);
                    // A dot product of 1 means the point lies on the ray from start through end.
                    // For example, start (0,0,0), end (10,0,0) and point (4,0,0) give unit vectors
                    // (-1,0,0) for both, so the curve is kept. A point at (-3,0,0) gives a dot of
                    // -1 and is skipped.
                    if (DoubleComparable.isZero(1 - p.Normalize().DotProduct(v.Normalize()), false))
                    {
                        lst.Add(p_ModelCurveVec);

                    }
 
                }

            }
            // Callers receive a read-only view of the matches.
            return lst.AsReadOnly();
        }

        /// <summary>
        /// 收集几何元素中体积不为零的实体
        /// </summary>
        /// <param name="p_Geo"></param>
        /// <param name="lstSolid"></param>
        public void GetSolid(GeometryElement p_Geo, ref List<Solid> lstSolid)
        {
            // Solids and geometry instances are handled. Other geometry objects are ignored.
            foreach (GeometryObject obj in p_Geo)
            {
                var solid = obj as Solid;
                if (solid != null)
                {
                    // Zero-volume solids are skipped; geometry instances are searched recursively.
                    if (solid.Volume != 0.0)
                    {
                        lstSolid.Add(solid);
                    }
                }
                else
                {
                    GeometryInstance instance = obj as GeometryInstance;
                    if (instance != null)
                    {
                        // Recursing into GetInstanceGeometry collects nested solids, and each
                        // nested call appends to the same list.
                        GetSolid(instance.GetInstanceGeometry(), ref lstSolid);
                    }
                }
            }
        }
        /// <summary>
        /// Rotates the instance 180 degrees about its vertical axis and moves the offset over.
        /// Regenerate is called before HandOrientation is read again. Offset is in millimetres,
        /// from 304.8 mm per foot.
        /// </summary>
        internal void ResetWall(FamilyInstance fi, Document doc)
        {
            double offset = fi.LookupParameter("偏移").AsDouble() * 304.8;

            // This branch applies when the hand direction points mostly along +X. When neither
            // branch applies, the instance is left unchanged.
            if (fi.HandOrientation.X > 0.5)
            {
                // The rotation is half a turn about the vertical line through the instance's
                // location point.
                fi.Location.Rotate(Line.CreateBound((fi.Location as LocationPoint).Point, (fi.Location as LocationPoint).Point + new XYZ(0, 0, 1)), Math.PI);
                XYZ orit = fi.HandOrientation;
                // The move converts the millimetre value back to feet, as Revit works in feet.
                fi.Location.Move(-orit.Multiply(offset / 304.8));
                doc.Regenerate();
                // The offset parameter is cleared only after the instance has been moved by its
                // old value.
                fi.LookupParameter("偏移").Set(0.0);
            }
            else if (fi.HandOrientation.Y < -0.5)
            {
                // The old offset vector is captured before the rotation changes HandOrientation.
                XYZ oldOffset = fi.HandOrientation.Multiply(offset / 304.8);
                fi.Location.Rotate(Line.CreateBound((fi.Location as LocationPoint).Point, (fi.Location as LocationPoint).Point + new XYZ(0, 0, 1)), Math.PI);
                doc.Regenerate();
                // The parameter keeps its magnitude, but its sign is flipped to match the reversed
                // hand direction.
                fi.LookupParameter("偏移").Set(-fi.LookupParameter("偏移").AsDouble());
                // For example, hand (0,-1,0) and a 1 ft offset give an old vector (0,-1,0) and a
                // new one (0,1,0), so the instance moves (0,2,0).
                XYZ newMoveOffset = fi.HandOrientation.Multiply(offset / 304.8) - oldOffset;
                doc.Regenerate();
                fi.Location.Move(newMoveOffset);
                doc.Regenerate();
            }

        }
    }
}
