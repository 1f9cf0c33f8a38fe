/*
 * Maps UI element records to SQLite tables by reflection: a record's class name is its table name,
 * and each property named in the active column list is a column. A new context opens the database
 * through the static connection string. Set then picks the table and the column list from a
 * record's runtime type. Add and Update take the table from the record itself but use the column
 * list from the last Set, and Delete works on the table Set chose, so Set, or writing _table and
 * _tableColumns directly, must come first. Update falls back to Add for records without an Id,
 * Delete clears linked rows after the main row, and the two Select methods read single rows back
 * by Id.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Text;
using RENLATIA.DBHelper;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.UI.ElemData.Sqlite3
{
    /// <summary>
    /// 交互逻辑类
    /// </summary>
    public partial class XcContext
    {
        /// <summary>
        /// Column name lists per table. Add and Update write only the properties whose names appear
        /// in the active list.
        /// </summary>
        private readonly string[] _bTableColumns = {
            "Category",
            "Code",
            "ColumnId",
            "KId",             
            "XSize",           
            "YSize",           
            "StrLevel",        
            "EndLevel",        
            "StrOffset",       
            "EndOffset",       
            "LinearCoefficient"
        };

        /// <summary>
        /// Each array below is a candidate column list; property names are matched against it
        /// exactly and case-sensitively, so a property named Remark matches while REMARK would not.
        /// </summary>
        private readonly string[] _cTableColumns = {
            "OuterDiameter",
            "Remark"
        };
        /// <summary>
        /// Thirteen names; a property is written only when its name is in whichever list
        /// _tableColumns currently holds.
        /// </summary>
        private readonly string[] _wTableColumns = {
            "KId",             
            "SideType",        
            "WallType",        
            "StrLevel",        
            "EndLevel",        
            "StrOffset",       
            "EndOffset",                 
            "HorsePersent",    
            "HorseNumber",
            "HorseSettingType",
            "WallThick",
            "WallHeight",
            "HorseSequence"
        };

        private readonly string[] _sTableColumns =
        {
            "Category",        
            "Code",            
            "HorsePersent",    
            "HorseNumber",
            "HorseSettingType",
            "HorseSequence"
        };
        private readonly string[] _raftSlabTableColumns =
        {
            "RaftSlabId",      
            "Height"         
        };

        private readonly string[] _independentTableColumns = {
            "IndependentId",   
            "ElemInfo",        
            "Height"        
        };
        private readonly string[] _stripTableColumns =
        {
            "StripId",         
            "Length",          
            "Height"         
        };

        private readonly string[] _cushionTableColumns =
        {
            "CushionId",       
            "RectangleCode",
            "Length",          
            "Width",           
            "Height",          
            "BottomLeftLen",   
            "BottomRightLen",  
            "TopLeftLen",      
            "TopRightLen"    
        };

        private readonly string[] _pileTableColumns =
        {
            "PileId",          
            "Shape",           
            "Diameter",        
            "Width",           
            "Height"         
        };
        
        private readonly string[] _stairTableColumns =
        {
            "SlabId",          
            "LocationLine",    
            "NowLevelHeight",  
            "DesignHeight",    
            "TreadDepth",      
            "RisersCount",     
            "TreadsCount"   
        };
        #region 初始化

        /// <summary>
        /// Built once in the constructor and shared by every query in this context; if building it
        /// throws, it stays null and later queries fail on it (Select&lt;T&gt; then returns
        /// default, the others throw).
        /// </summary>
        private XcSQLiteHelper _helper;

        /// <summary>
        /// 数据库连接字符串，如：data source=mydb.db3
        /// </summary>
        public static string _connStr = null;

        public static string ProgramPath = null;

        /// <summary>
        /// Public and written by Set; Delete uses it both as the table to delete from and as the
        /// SqlName value when clearing RebarInfo rows.
        /// </summary>
        public string _table;

        /// <summary>
        /// Null until Set assigns it, and Add, Update and GetParamsCount callers need a list,
        /// because filtering properties against a null list throws.
        /// </summary>
        private string[] _tableColumns;

        /// <summary>
        /// Any failure while opening the database or creating the tables is swallowed. The context
        /// is still constructed, with _helper possibly null.
        /// </summary>
        public XcContext()
        {
            try
            {
                // In a newly constructed object this is always null, so the helper is always
                // created here from the current static _connStr.
                if (_helper == null)
                    _helper = new XcSQLiteHelper(_connStr);

                // Runs only if the helper was created without throwing; a failure in either step
                // leaves a context with no tables ensured.
                CreateTable();


            }
            catch (Exception e)
            {
            }
        }

        #endregion 初始化

        #region 增删改查

        /// <summary>
        /// This chooses the table and its column list for a bridge type from the runtime type
        /// name; Delete then works on that table.
        /// </summary>
        public void Set<T>(T data)
        {
            // _table is assigned before the switch, so an unmatched type still changes _table
            // while _tableColumns keeps its earlier list.
            _table = data.GetType().Name;
            // Matching is on the exact runtime type name, so a subclass of one of these types
            // falls to default and throws.
            switch (_table)
            {
                case "XcUIBridgeBeam":
                    _tableColumns = XcContext.BbTableColumns;
                    break;
                case "XcUIBridgeBoxBeam":
                    _tableColumns = XcContext.BbbTableColumns;
                    break;
                case "XcUIBridgeColumn":
                    _tableColumns = XcContext.BcTableColumns;
                    break;
                case "XcUIBridgePile":
                    _tableColumns = XcContext.BpTableColumns;
                    break;
                case "XcUIBridgeTop":
                    _tableColumns = XcContext.BtTableColumns;
                    break;
                case "XcUIBridgeAppendingBeam":
                    _tableColumns = XcContext.BabTableColumns;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(data), data, null);
            }
        }

        /// <summary>
        /// The table name is the runtime type name. "Id" is always the first column and is bound to
        /// null so the database assigns it, and the new id is written back to data.
        /// </summary>
        public int Add<T>(T data) where T : XcUIBaseElem
        {
            try
            {
                const string command = "INSERT INTO {0} ({1}) VALUES ({2})";
                // Properties come from the static type T while the table name comes from the
                // runtime type, so calling Add with T as a base type writes only that base type's
                // listed properties into the derived type's table.
                var   propertyInfos = typeof(T).GetProperties();

                var commaJoinParameters = new List<string> { "Id" };
                var paramList = new List<SQLiteParameter> { }; ;


                // A property whose name is listed in _tableColumns is bound a second time. So "Id"
                // appearing in the list would add a duplicate column.
                foreach (var propertyInfo in propertyInfos)
                {
                    var fi = propertyInfo.Name;
                    if (!this._tableColumns.Contains(fi))
                        continue;
                    commaJoinParameters.Add(fi);
                    var pm = new SQLiteParameter("@" + fi, fi == "Id" ? null : propertyInfo.GetValue(data, null));
                    paramList.Add(pm);
                }
                // For example, with listed properties PileId and Height on an XcUIBridgePile
                // record this builds INSERT INTO XcUIBridgePile (Id,PileId,Height) VALUES
                // (@Id,@PileId,@Height).
                var sql = string.Format(command, data.GetType().Name, string.Join(",", commaJoinParameters), "@" + string.Join(",@", commaJoinParameters));
                // InsertDataBySql returns the new row's id, which becomes both data.Id and the
                // return value.
                var id = this._helper.InsertDataBySql(sql, paramList.ToArray());
                data.Id = id;
                return id;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Counts the properties of t whose names are in tableColumns; for a type with Code, Remark
        /// and Height against the list {Code, Height} the result is 2, whatever the instance
        /// values.
        /// </summary>
        public int GetParamsCount(Type t, string[] tableColumns)
        {
            var props = t.GetProperties();
            var paramCount = 0;
            foreach (var field in props)
            {
                var fi = field.Name;
                if (!tableColumns.Contains(fi))
                    continue;
                paramCount++;
            }
            return paramCount;
        }

        /// <summary>
        /// A record without an Id is inserted instead of updated. Properties with virtual getters
        /// are left out of the SET list.
        /// </summary>
        public int Update<T>(T data) where T : XcUIBaseElem
        {
            try
            {
                // For a record with no Id, the value returned is Add's new id, not a count of
                // rows.
                if (!data.Id.HasValue) return this.Add(data);
                var t = data.GetType();

                var sb = new StringBuilder();
                sb.Append(string.Format("UPDATE {0} SET ", data.GetType().Name));
                var commaJoinParameters = new List<string>();
                var valueParams = new List<SQLiteParameter>();
                // Unlike Add, properties come from the runtime type, so every listed property of
                // the actual record class is written.
                var props = t.GetProperties();
                foreach (var field in props)
                {
                    if (field.GetGetMethod().IsVirtual)
                        continue;
                    var fi = field.Name;
                    if (!this._tableColumns.Contains(fi))
                        continue;
                    commaJoinParameters.Add($"{fi} = @{fi}");
                    valueParams.Add(new SQLiteParameter("@" + fi, field.GetValue(data, null)));
                }

                sb.Append(string.Join(",", commaJoinParameters));
                var paramList = new List<SQLiteParameter>();
                // For column bar groups, the listed long bar rows are removed before the update.
                switch (data.GetType().Name)
                {
                    case "CColumnInfoBg":
                        {
                            foreach (var n in (data as CColumnInfoBg).AllStirrupInfos)
                            {
                                var pm = new SQLiteParameter("@StirrupInfos" + n.Id, null);
                                paramList.Add(pm);
                            }
                            foreach (var n in (data as CColumnInfoBg).AllLongBarInfos)
                            {
                                // Each parameter is named from its item's Id, so an item with Id 7
                                // gives @LongBarInfos7 and each id is bound separately in the IN
                                // list below.
                                var pm = new SQLiteParameter("@LongBarInfos" + n.Id, n.Id);
                                paramList.Add(pm);
                            }

                            // The IN list holds the long bar ids only; stirrup ids are no XcLongBarInfo rows.
                            var longBarParams = paramList.Where(n => n.ParameterName.StartsWith("@LongBarInfos")).ToArray();
                            var istr = $"DELETE FROM XcLongBarInfo WHERE Id IN ({string.Join(",", longBarParams.Select(n => n.ParameterName))});";

                            // This DELETE runs on its own before the UPDATE statement, so rows
                            // removed here stay removed even if the UPDATE that follows fails.
                            var ss = _helper.ExecuteNonQuery(istr, longBarParams);
                        }
                        break;
                }

                // The row to change is picked by Id alone; the SET list built above holds only
                // listed, non-virtual properties.
                sb.Append(" WHERE Id = @id;");

                valueParams.Add(new SQLiteParameter("@id", data.Id));


                var sql = sb.ToString();

                // Returns the row count of the UPDATE only, not of the long bar delete above.
                return this._helper.ExecuteNonQuery(sql, valueParams.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes the row from the table last chosen for this context, then cascades through that
        /// type's link tables by hand. The row count returned is only from the first delete.
        /// </summary>
        public int Delete(int id)
        {
            try
            {
                // Uses _table from the last Set (or a direct write), not a record's type, so the
                // context must already point at the right table.
                var sql = string.Format("DELETE FROM {0} WHERE Id = @id ;", this._table);

                var pm = new SQLiteParameter("@id", id);
                // The main row goes first; the cascades below look up linked ids through the link
                // tables, which these statements read but do not clear.
                var items = this._helper.ExecuteNonQuery(sql, pm);
                string istr;
                switch (this._table)
                {
                    case "XcRawRebarInfo":
                        {
                            // "Id = (SELECT …)" is a scalar subquery, which in SQLite takes only
                            // the first matching link row, and deletes nothing when there is none.
                            istr =
                                $"DELETE FROM XcColumnInfoBg WHERE Id = (SELECT XcColumnInfoBg_Id FROM XcRawRebarInfoAndXcColumnInfoBg WHERE XcRawRebarInfo_Id = {id});";

                            var ss = _helper.ExecuteNonQuery(istr);
                        }
                        break;
                    case "XcColumnInfoBg":
                        {
                            // These use IN, so every row linked to this column group is removed,
                            // not just the first.
                            istr =
                                $"DELETE FROM XcCornerInfoForColumn WHERE Id IN (SELECT XcCornerInfo_Id FROM XcColumnInfoBgAndXcCornerInfo WHERE XcColumnInfoBg_Id = {id});";

                            var ss = _helper.ExecuteNonQuery(istr);

                            istr =
                                $"DELETE FROM XcExtendInfoForColumn WHERE Id IN (SELECT XcExtendInfo_Id FROM XcColumnInfoBgAndXcExtendInfo WHERE XcColumnInfoBg_Id = {id});";

                            ss = _helper.ExecuteNonQuery(istr);

                            istr =
                                $"DELETE FROM XcRightInfoForColumn WHERE Id IN (SELECT XcRightInfo_Id FROM XcColumnInfoBgAndXcRightInfo WHERE XcColumnInfoBg_Id = {id});";

                            ss = _helper.ExecuteNonQuery(istr);
                            istr =
                                $"DELETE FROM XcLongBarInfo WHERE Id IN (SELECT XcLongBarInfo_Id FROM CColumnInfoBgAndXcLongBarInfo WHERE CColumnInfoBg_Id = {id});";

                            ss = _helper.ExecuteNonQuery(istr);
                            istr =
                                $"DELETE FROM XcStirrupInfo WHERE Id IN (SELECT XcStirrupInfo_Id FROM CColumnInfoBgAndXcStirrupInfo WHERE CColumnInfoBg_Id = {id});";

                            ss = _helper.ExecuteNonQuery(istr);

                            istr =
                               $"DELETE FROM XcRawRebarInfo WHERE Id IN (SELECT XcRawRebarInfo_Id FROM CColumnInfoBgAndXcRawRebarInfo WHERE CColumnInfoBg_Id = {id});";

                            ss = _helper.ExecuteNonQuery(istr);

                           
                        }
                        break;
                    case "XcUIWall":
                        {

                            istr =
                                $"DELETE FROM XcWallBaseInfo WHERE Id =  (SELECT XcWallBaseInfo_Id FROM XcWallBaseInfoAndXcUIWall WHERE XcUIWall_Id = {id});";

                            var ss = _helper.ExecuteNonQuery(istr);

                            // The id is written into the SQL as a quoted literal, so id 5 gives
                            // XcUIWallId = '5'.
                            istr =
                                $"DELETE FROM XcWallHorseInfo WHERE XcUIWallId = '{id}'";

                            ss = _helper.ExecuteNonQuery(istr);

                            istr =
                                $"DELETE FROM XcWallLineInfoForY WHERE XcUIWallId = '{id}'";

                            ss = _helper.ExecuteNonQuery(istr);

                        }
                        break;
                    case "XcUISlab":
                        {
                            istr = $"DELETE FROM XcSlabInfo WHERE Id = (SELECT XcSlabInfo_Id FROM XcSlabInfoAndXcUISlab WHERE XcUISlab_Id = {id})";
                            var ss = _helper.ExecuteNonQuery(istr);
                            // Reaches XcSlabInfo ids through XcSlabInfoAndXcUISlab, which still
                            // holds its rows after the XcSlabInfo delete above, so the order of
                            // these statements does not hide the links.
                            istr =
                              $"DELETE FROM XcSlabRebarSpacingInfo WHERE Id = (SELECT XcSlabRebarSpacingInfo_Id FROM XcSlabInfoAndXcSlabRebarSpacingInfo WHERE XcSlabInfo_Id IN (SELECT XcSlabInfo_Id FROM XcSlabInfoAndXcUISlab WHERE XcUISlab_Id = {id}))";
                            ss = _helper.ExecuteNonQuery(istr);
                            istr =
                              $"DELETE FROM XcSlabSurroundLineInfo WHERE Id = (SELECT XcSlabSurroundLineInfo_Id FROM XcSlabInfoAndXcSlabSurroundLineInfo WHERE XcSlabInfo_Id IN (SELECT XcSlabInfo_Id FROM XcSlabInfoAndXcUISlab WHERE XcUISlab_Id = {id}))";
                            ss = _helper.ExecuteNonQuery(istr);
                        }
                        break;
                    case "XcUICushion":
                        {
                            istr = $"DELETE FROM XcCushionInfo WHERE Id = (SELECT XcCushionInfo_Id FROM XcCushionInfoAndXcUICushion WHERE XcUICushion_Id = {id})";
                            var ss = _helper.ExecuteNonQuery(istr);
                        }
                        break;
                    case "XcUIIndependent":
                        {
                            istr = $"DELETE FROM XcIndependentInfo WHERE Id = (SELECT XcIndependentInfo_Id FROM XcIndependentInfoAndXcUIIndependent WHERE XcUIIndependent_Id = {id})";
                            var ss = _helper.ExecuteNonQuery(istr);
                        }
                        break;
                    case "XcUIPile":
                        {
                            istr = $"DELETE FROM XcPileInfo WHERE Id = (SELECT XcPileInfo_Id FROM XcPileInfoAndXcUIPile WHERE XcUIPile_Id = {id})";
                            var ss = _helper.ExecuteNonQuery(istr);
                        }
                        break;
                    case "XcUIRaftSlab":
                        {
                            istr = $"DELETE FROM XcRaftSlabInfo WHERE Id = (SELECT XcRaftSlabInfo_Id FROM XcRaftSlabInfoAndXcUIRaftSlab WHERE XcUIRaftSlab_Id = {id})";
                            var ss = _helper.ExecuteNonQuery(istr);
                        }
                        break;
                    case "XcUIStair":
                        {
                            istr =
                                $"DELETE FROM XcStairInfo WHERE Id = (SELECT XcStairInfo_Id FROM XcStairInfoAndXcUIStair WHERE XcUIStair_Id = {id})";
                            var ss = _helper.ExecuteNonQuery(istr);
                        }
                        break;
                    case "XcUIStrip":
                        {
                            istr = $"DELETE FROM XcStripInfo WHERE Id = (SELECT XcStripInfo_Id FROM XcStripInfoAndXcUIStrip WHERE XcUIStrip_Id = {id})";

                            var ss = _helper.ExecuteNonQuery(istr);
                        }
                        break;
                    case "XcUIBridgeAppendingBeam":
                        {
                            // Long bar rows are found through this type's own link table, then
                            // RebarInfo rows are cleared under SqlName XcUIBridgeAppendingBeam.
                            istr = $"DELETE FROM XcLongBarInfo WHERE Id IN (SELECT XcLongBarInfo_Id FROM XcUIBridgeAppendingBeamAndXcLongBarInfo WHERE XcUIBridgeAppendingBeam_Id = {id})";

                            var ss = _helper.ExecuteNonQuery(istr);
                            istr = $"DELETE FROM RebarInfo WHERE ElemId = {id} and SqlName = @sqlName;";
                            ss = _helper.ExecuteNonQuery(istr, new SQLiteParameter("@sqlName", this._table));
                        }
                        break;
                    case "XcUIBridgeBeam":
                    case "XcUIBridgeBoxBeam":
                        {
                            // Box beams share the beam link table and its XcUIBridgeBeam_Id
                            // column, while their RebarInfo rows are cleared under the SqlName
                            // XcUIBridgeBoxBeam, since @sqlName is _table.
                            istr = $"DELETE FROM XcLongBarInfo WHERE Id IN (SELECT XcLongBarInfo_Id FROM XcUIBridgeBeamAndXcLongBarInfo WHERE XcUIBridgeBeam_Id = {id})";

                            var ss = _helper.ExecuteNonQuery(istr);
                            istr = $"DELETE FROM RebarInfo WHERE ElemId = {id} and SqlName = @sqlName;";
                            ss = _helper.ExecuteNonQuery(istr, new SQLiteParameter("@sqlName", this._table));
                        }
                        break;
                    case "XcUIBridgeColumn":
                        {
                            // Columns and piles have no link-table cascade here; only their
                            // RebarInfo rows under their own table name are cleared.
                            istr = $"DELETE FROM RebarInfo WHERE ElemId = {id} and SqlName = @sqlName;";
                            var ss = _helper.ExecuteNonQuery(istr, new SQLiteParameter("@sqlName", this._table));
                        }
                        break;
                    case "XcUIBridgePile":
                        {
                            istr = $"DELETE FROM RebarInfo WHERE ElemId = {id} and SqlName = @sqlName;";
                            var ss = _helper.ExecuteNonQuery(istr, new SQLiteParameter("@sqlName", this._table));
                        }
                        break;
                    case "XcUIBridgeTop":
                        {
                            // Bridge top rebar is stored under ten SqlName values, from the table
                            // name plus 0 up to the table name plus 9. Each one is cleared.
                            for (int i = 0; i < 10; i++)
                            {
                                istr = $"DELETE FROM RebarInfo WHERE ElemId = {id} and SqlName = @sqlName;";
                                var ss = _helper.ExecuteNonQuery(istr, new SQLiteParameter("@sqlName", this._table + i));
                            }
                        }
                        break;
                    // Any other table gets only the single-row delete.
                    default:
                        break;
                }

                return items;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // 获取T中的对应信息.
        public T Select<T>(T data) where T : XcUIBaseElem, new()
        {
            try
            {
                // Without an Id nothing is queried and the default value is returned. Any failure
                // during the read also returns the default rather than throwing.
                if (!data.Id.HasValue) return default(T);
                // The table is the record's runtime type name and only its Id is used to find the
                // row.
                var sql = $"select * from {data.GetType().Name} where Id=@id";
                var pm = new SQLiteParameter("@id", data.Id);
                using var reader = this._helper.GetReaderBySql(sql, pm);
                var hasRow = reader.Read();
                if (!hasRow)
                    return default(T);
                var ct = data.GetType();
                var propertyInfos = ct.GetProperties();
                foreach (var propertyInfo in propertyInfos)
                {
                    var columnCount = reader.FieldCount;

                    // Only properties that have a column of the same name are filled. Null columns
                    // leave the existing property value unchanged.
                    if (!Enumerable.Range(0, columnCount).Select(n => reader.GetName(n)).Contains(propertyInfo.Name))
                        continue;

                    var value = reader[propertyInfo.Name];
                    if (value.GetType() == typeof(System.DBNull))
                    {
                        continue;
                    }
                    // The value is set exactly as the reader gives it, with no conversion, so a
                    // column whose .NET type does not fit the property makes SetValue throw and
                    // the method returns default, leaving properties set before that point already
                    // changed on data.
                    propertyInfo.SetValue(data, value, null);
                }
                // Returns the same instance that was passed in, now filled from the row.
                return data;
            }
            catch (Exception e)
            {
                return default(T);
            }
        }

        /// <summary>
        /// Returns the first row with this id, or null. The table name goes into the SQL as it is
        /// given.
        /// </summary>
        public System.Data.DataRow Select(string table, int id)
        {
            try
            {
                var sql = $"select * from {table} where Id=@id";
                var pm = new SQLiteParameter("@id", id);
                // Every matching row is loaded into a table, but only the first is returned, and
                // errors go up to the caller.
                var dt = this._helper.GetDataTableBySql(sql, pm);
                return dt.Rows.Count > 0 ? dt.Rows[0] : null;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the category text, or "无" if no row matches.
        /// </summary>
        public string GetCategory(int id)
        {
            try
            {
                const string sql = @"select Text from XcBqCategory where Id =@id";
                var pm = new SQLiteParameter("@id", id);
                var dt = this._helper.GetDataTableBySql(sql, pm);
                var dr = dt.Rows.Count > 0 ? dt.Rows[0] : null;
                // dr[0] is the Text column; a NULL Text gives an empty string, since DBNull's
                // ToString returns an empty string.
                return dr != null ? dr[0].ToString() : "无";
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion 增删改查
    }
}
