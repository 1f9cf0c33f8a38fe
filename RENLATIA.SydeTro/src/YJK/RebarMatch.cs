/*
 * Matches YJK reinforcement results to the beams, columns and walls of the current model, layer by
 * layer, and then runs a slab union task over the matched layers. LinkPj reads the per-layer data
 * from a SQLite database and passes it to HandlePj. HandlePj pairs each layer relation with the
 * record that has the same layer index and calls MatchRebar for it. MatchRebar finds model members
 * whose coordinates lie within 1 unit of the record, adds beam and wall-column connectors to the
 * parent model, and sends the column records to MatchColumn, which builds BIM columns with twists
 * and rebars. Exceptions in LinkPj and HandlePj are shown in a task dialog instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Threading.Tasks;
using Autodesk.Revit.DB;
using RENLATIA.XcCore;
using RENLATIA.SydeTro;
using RENLATIA.SydeTro.Wall;

namespace RENLATIA.YJK
{
    /// <summary>
    /// 钢筋配筋结果匹配
    /// </summary>
    class RebarMatch
    {
        /// <summary>
        /// Its Num gives the folder that holds T.db for GetSetting, and it is handed on to
        /// UnionSlabTask.
        /// </summary>
        private NodeMap _NodeMap;
        private YJKNumDocument _Numdoc;
        public RebarMatch(NodeMap nodeMap,YJKNumDocument ndoc)
        {
            _NodeMap = nodeMap;
            _Numdoc = ndoc;
        }

        /// <summary>
        /// 单模型层多层楼板配筋匹配模型层
        /// </summary>
        /// <param name="layerRs">多模型层<单节点层关系></param>
        /// <param name="strPath">配筋数据库路径</param>
        public void LinkPj(Dictionary<int,XcCore.LayerRelation> layerRs, string strPath)
        {
            try
            {
                // Any failure while reading the database ends up in the same dialog as failures
                // during matching.
                List<LayerRebarInfo> rebars = SQLHelper.GetLayerRebar(strPath);
                HandlePj(layerRs, rebars);
            }
            catch (Exception e)
            {
                e.Message.ShowTaskDialog();
            }
        }

        /// <summary>
        /// 单模型层多层楼板配筋匹配模型层
        /// </summary>
        /// <param name="layerRs">多模型层<单节点层关系></param>
        /// <param name="rebars">各层配筋信息</param>
        public void HandlePj(Dictionary<int, XcCore.LayerRelation> layerRs, List<LayerRebarInfo> rebars)
        {
            try
            {
                List<LayerRebarInfo> layerList = new List<LayerRebarInfo>();
                foreach (var layerR in layerRs)
                {
                    // Layers that have no record for their key are skipped; if several records
                    // share a LayerIndex, Find returns only the first of them.
                    LayerRebarInfo e = rebars.Find(s=>s.LayerIndex==layerR.Key);
                    if (e == null)
                        continue;
                    // MatchRebar adds connectors and columns to the model before the record is
                    // queued for the slab task.
                    MatchRebar(e, layerR.Value);
                    layerList.Add(e);
                }

                // The slab task runs only when at least one layer found its record, and it gets
                // the records in the order of layerRs.
                if (layerList.Count > 0)
                {
                    RENLATIA.Task.UnionSlabTask task = new Task.UnionSlabTask(layerList, _NodeMap);
                    task.DoTask();
                }
            }
            catch (Exception e)
            {
                e.Message.ShowTaskDialog();
            }
        }

        private YjkReadConfig GetSetting()
        {
            try
            {
                // The settings database is T.db inside the folder held by _NodeMap.Num.
                string str = _NodeMap.Num + @"\T.db";
                var data = SQLHelper.Read(str, (string query) =>
                {
                    using (SQLiteConnection connection = new SQLiteConnection($@"Data Source={str}"))
                    using (SQLiteCommand command = new SQLiteCommand(query, connection))
                    {
                        connection.Open();
                        SQLiteDataReader sqlReader = command.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                        while (sqlReader.Read())
                        {
                            // Only the first row counts: a value of 1 turns 配筋计算书是否计入错层 on, and
                            // any other value turns it off.
                            return new YjkReadConfig() { 配筋计算书是否计入错层 = (int)sqlReader["是否使用错层"] == 1 };
                        }
                    }

                    // An empty Para table gives null, just as an exception does.
                    return null;
                }, "select 是否使用错层 from Para");


                return data;
            }
            catch (Exception)
            {

                // With a null config, MatchRebar treats error-layer counting as off, because it
                // tests config?.配筋计算书是否计入错层 == true.
                return null;
            }
        }
        /// <summary>
        /// 神机梁获取XCKJ Beam
        /// </summary>
        /// <param name="rebar"></param>
        /// <param name="layerR"></param>
        /// <returns></returns>
        private STBeam FindBeam(BeamRebarInfo rebar, XcCore.LayerRelation layerR)
        {
            try
            {
                // Each axis is checked on its own, so the matching zone is a 1-by-1 box around
                // each end point rather than a circle.
                const double offsetX = 1, offsetY = 1;
                List<STBeam> beams = Mod.CurSydeTro.ParentModel.StBeamList.FindAll(e => e.D == rebar.SectH
                && e.GetCurve()?.ConvertAll(s => s.XYZtoXY()) is var curveLine && curveLine?.Count == 2 &&
                (
                Math.Round(Math.Abs(curveLine[0].X - rebar.I_X), 2) <= offsetX && Math.Round(Math.Abs(curveLine[0].Y - rebar.I_Y), 2) <= offsetY && Math.Round(Math.Abs(curveLine[1].X - rebar.J_X), 2) <= offsetX && Math.Round(Math.Abs(curveLine[1].Y - rebar.J_Y), 2) <= offsetY
                ||
                Math.Round(Math.Abs(curveLine[0].X - rebar.J_X), 2) <= offsetX && Math.Round(Math.Abs(curveLine[0].Y - rebar.J_Y), 2) <= offsetY && Math.Round(Math.Abs(curveLine[1].X- rebar.I_X), 2) <= offsetX && Math.Round(Math.Abs(curveLine[1].Y- rebar.I_Y), 2) <= offsetY));
                // Among geometric matches, the beam whose name, reduced by NamePureNumLetter,
                // equals the record's Tag is preferred.
                STBeam beam = beams.FirstOrDefault(e => e.Name.NamePureNumLetter() == rebar.Tag);
                // Without a name match, the first geometric candidate in StBeamList order is used.
                if (beam == null && beams.Count > 0)
                    beam = beams.First();
                return beam;
            }
            catch (Exception)
            {
            }
            // The method returns null when nothing matches or when the search throws.
            return null;
        }
        /// <summary>
        /// 神机梁获取XCKJ STColumn
        /// </summary>
        /// <param name="rebar"></param>
        /// <param name="layerR"></param>
        /// <returns></returns>
        private STColumn FindColumn(ColumnRebarInfo rebar, XcCore.LayerRelation layerR)
        {
            const double offsetX = 1, offsetY = 1;
            // Records with CutCount above 1 are never matched to a column.
            if (rebar.CutCount > 1) return null;
            // Columns whose centre lies within 1 of the record's X and Y on each axis are
            // candidates.
            List<SydeTro.STColumn> listColumn = Mod.CurSydeTro.ParentModel.StColumnList.FindAll(e => Math.Round(Math.Abs(e.CenterPoint.X - rebar.X), 2) <= offsetX && Math.Round(Math.Abs(e.CenterPoint.Y - rebar.Y), 2) <= offsetY);
            // Unlike FindBeam, the full Name is compared to Tag without any reduction, and on
            // failure the first candidate is taken.
            STColumn column = listColumn.Find(e => e.Name==rebar.Tag);
            if (column == null && listColumn.Count > 0)
                column = listColumn[0];
            return column;
        }
        /// <summary>
        /// 神机梁获取XCKJ STWall
        /// </summary>
        /// <param name="rebar"></param>
        /// <param name="layerR"></param>
        /// <returns></returns>
        private List<STWall> FindWall(WallColumnRebarInfo rebar, XcCore.LayerRelation layerR)
        {
            const double offsetX = 1, offsetY = 1;
            // Only walls whose IPoint matches IX/IY and whose JPoint matches JX/JY are returned,
            // so a wall stored with its ends swapped is not found; an empty list makes MatchRebar
            // skip the record.
            return Mod.CurSydeTro.ParentModel.StWallList.FindAll(e => Math.Round(Math.Abs(e.IPoint.X - rebar.IX), 2) <= offsetX && Math.Round(Math.Abs(e.IPoint.Y - rebar.IY), 2) <= offsetY
                && Math.Round(Math.Abs(e.JPoint.X - rebar.JX), 2) <= offsetX && Math.Round(Math.Abs(e.JPoint.Y - rebar.JY), 2) <= offsetY);
        }

        private static T Clone<T>(T obj) where T : SydeTro.Utils.NotifyPropertyChangedBase
        {
            // A null input gives null.
            return obj?.Clone4();
        }

        /// <summary>
        /// 偏移匹配构件(根据偏移量将STW构件偏移后与YJK构件进行匹配)
        /// </summary>
        /// <param name="layerR">指定层模型节点关系</param>
        /// <param name="dicColumns">框架柱及其配筋集合</param>
        private void MatchColumn(XcCore.LayerRelation layerR, Dictionary<SydeTro.STColumn, List<ColumnRebar>> dicColumns)
        {
            // The list is passed to AddElementsAsync even when no column is converted.
            List<SydeTro.Column> bimColumns = new List<SydeTro.Column>();
            if (dicColumns != null && dicColumns.Count > 0)
            {
                //STW构件转换为转换为bim构件
                foreach (var pair in dicColumns)
                {
                    // The clone, not the model's STColumn, is converted to a BIM column on the
                    // layer's level.
                    SydeTro.Column bim = SydeTro.STColumn.STColumnToBim(Clone(pair.Key), layerR.Level);
                    Level level = layerR.Level;
                    // On the first level (Index 0), a column whose top is at Z 0 is left out.
                    if (level.Index == 0 && bim.TopZ == 0)
                        continue;
                    // The records are sorted by relation Z, ascending, with a tolerance of 1, so Z
                    // 3000.4 and 3000 count as equal and 3002 sorts after 3000. A record without a
                    // relation sorts as double.MinValue, which puts it first.
                    pair.Value.Sort(new Comparison<ColumnRebar>((f, s) =>
                    {
                        double eps = 1;
                        double fv = double.MinValue;
                        if (f.PointRelationWithOffset != null)
                            fv = f.PointRelationWithOffset.Z;
                        double sv = double.MinValue;
                        if (s.PointRelationWithOffset != null)
                            sv = s.PointRelationWithOffset.Z;
                        if (fv - sv > eps)
                            return 1;
                        else if (fv - sv < -eps)
                            return -1;
                        else
                            return 0;
                    }));
                    // The BIM name keeps only the digits of the model column's name.
                    bim.Name = pair.Key.Name.NamePureNumber();
                    // StdK and StdK2 are subtracted from the Y and X twist components below.
                    SydeTro.DataSource.Porperty.ReadDoubleValue(bim, "StdK", out double stdK);
                    SydeTro.DataSource.Porperty.ReadDoubleValue(bim, "StdK2", out double stdK2);
                    foreach (ColumnRebar item in pair.Value)
                    {
                        // The loop stops at the first record that has no relation.
                        if (item.PointRelationWithOffset == null)
                            break;
                        XcCore.PointRelationWithOffset relation = item.PointRelationWithOffset;
                        //Twists中数据与XYZ中单位不一致1mm=1000twist
                        bim.Twists.Add(new XYZ(Math.Round(relation.Z * 0.001, 3), Math.Round(relation.Y * 0.001 - stdK, 3), Math.Round(relation.X * 0.001 - stdK2, 3)));
                        // Only the first rebar that ReadRENLATIAParam returns is kept, and a null
                        // result adds no rebar but keeps the twist.
                        RebarBase renlatiaRebar = item.BaseInput.ReadRENLATIAParam(true, bim)?.First().Item1;
                        if (renlatiaRebar == null)
                            continue;
                        bim.Rebars.Add(renlatiaRebar);
                    }
                    bimColumns.Add(bim);
                }
            }
            // Every kept column of this layer goes to the layer model in one call.
            layerR.Model.AddElementsAsync(bimColumns);
        }

        /// <summary>
        /// 依据名称读取钢筋
        /// </summary>
        /// <param name="layerRebar"></param>
        /// <param name="layerR"></param>
        private void MatchRebar(LayerRebarInfo layerRebar, XcCore.LayerRelation layerR)
        {
            // The setting is read from T.db again for each layer that HandlePj matches.
            RENLATIA.YJK.YjkReadConfig config = GetSetting();
            //用于计算板筋
            double maxZ = Math.Max(layerRebar.SlabI, layerRebar.SlabJ);
            double minZ = Math.Min(layerRebar.SlabI, layerRebar.SlabJ);
            Dictionary<SydeTro.STColumn, List<ColumnRebar>> dicColumns = new Dictionary<SydeTro.STColumn, List<ColumnRebar>>();
            List<SydeTro.BeamConnector> renlaTiaBeamConnectors = new List<SydeTro.BeamConnector>();
            List<SydeTro.ColumnConnector> renlaTiaColumnConnectors = new List<SydeTro.ColumnConnector>();
            // Beam records with no matching model beam are dropped without a message.
            layerRebar.BeamRebars?.ForEach(e =>
            {
                BeamRebarInfo rebar = e;
                STBeam stbeam = FindBeam(rebar, layerR);
                if (stbeam == null)
                    return;
                bool bCreatedIConnector = rebar.XRebar_Add.LIU != 0 || rebar.XRebar_Ben.LIU != 0;
                bool bCreatedJConnector = rebar.YRebar_Add.LIU != 0 || rebar.YRebar_Ben.LIU != 0;
                bool isXSwitch = rebar.BeamSupportAlign != -1;
                bool isYSwitch = rebar.BeamSupportAlign != -1;
                SydeTro.BeamConnector beamConnetor = rebar.ReadRENLATIAParam(bCreatedIConnector, bCreatedJConnector, isXSwitch, isYSwitch, layerR.Level, stbeam);
                renlaTiaBeamConnectors.Add(beamConnetor);
            });
            layerRebar.ColumnRebars?.ForEach(e =>
            {
                XcCore.PointRelationWithOffset relation = layerR.Points.Find(l => l.I == Convert.ToInt32(e.X) && l.J == Convert.ToInt32(e.Y));
                if (relation == null) return;
                ColumnRebar cRebar = new ColumnRebar()
                {
                    I = relation.I,
                    J = relation.J,
                    PointRelationWithOffset = layerR.Points.Find(l => l.I == Convert.ToInt32(e.X) && l.J == Convert.ToInt32(e.Y)),
                    BaseInput = e.ReadRENLATIAParam(true, config?.配筋计算书是否计入错层 == true, minZ + GlobalSetting.HalfFloor, maxZ - GlobalSetting.HalfFloor)
                };
                // Several records can match the same model column; they are collected under it and
                // later sorted by Z in MatchColumn.
                var column = FindColumn(e, layerR);
                if (column != null)
                {
                    if (dicColumns.ContainsKey(column))
                    {
                        dicColumns[column].Add(cRebar);
                    }
                    else
                    {
                        dicColumns.Add(column, new List<ColumnRebar>() { cRebar });
                    }
                }
            });
            layerRebar.WallColumnRebars?.ForEach(e =>
            {
                RENLATIA.YJK.WallColumnRebarInfo rebar = e;
                List<STWall> list = FindWall(rebar, layerR);
                if (list.Count == 0)
                    return;
                // Each wall record that matches at least one wall gives one column connector, with
                // RebarIsBelow.OFF and undefined end modes.
                SydeTro.ColumnConnector clumnConnetor = SydeTro.WallColumnRebarStd.ReadRENLATIAParam(SydeTro.RebarIsBelow.OFF, SydeTro.RebarEndMode.Undefined, SydeTro.RebarEndMode.Undefined, layerR.Level, list);
                renlaTiaColumnConnectors.Add(clumnConnetor);
            });
            // Connectors are added only after all three record lists are processed, beams first,
            // then wall columns, and the columns go in last through MatchColumn.
            renlaTiaBeamConnectors.ForEach(e => Mod.CurSydeTro.ParentModel.AddBeamConnector(e));
            renlaTiaColumnConnectors.ForEach(e => Mod.CurSydeTro.ParentModel.AddColumnConnector(e));
            MatchColumn(layerR, dicColumns);
        }
        /// <summary>
        /// 框架柱集合包含构件的构件类（BimColumn对象，构件方向（合并到同一柱子中））
        /// </summary>
        private class ColumnRebar
        {
            public int I { get; set; }
            public int J { get; set; }
            public XcCore.PointRelationWithOffset PointRelationWithOffset { get; set; }
            public SydeTro.Rebar.BaseInput BaseInput { get; set; }

            public ColumnRebar()
            {
            }
        }
    }
}
