/*
 * A serializable bundle of wall rebar records for a manual edit, with a flag that limits the
 * change to the current level and that level's name.
 */
using System;
using System.Collections.Generic;

namespace RENLATIA.CADTools.Model
{
    [Serializable]
    public class XcWallRebarInfoByManual
    {
        public List<XcWallRebarInfo> WallRebarInfoList { get; set; }

        /// <summary>
        /// 是否仅修改当前层
        /// </summary>
        public bool IsUpdateCurrentLevel { get; set; }

        /// <summary>
        /// 修改的标高名称
        /// </summary>
        public string LevelName { get; set; }
    }
}
