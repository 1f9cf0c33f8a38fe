using System.Collections.Generic;
using RENLATIA.Common.Revit.Model.Rebar;

namespace RENLATIA.Rebar.Core
{
    /// <summary>
    /// 节点处理中途的钢筋信息库：按构件标识（XcBaseElem.Uid）存放节点已算好的图形钢筋，供后面的节点取用
    /// </summary>
    public static class XgRebarLibHelper
    {
        private static readonly Dictionary<string, List<RalvoZaDataForShape>> _sNodeRebarInfos = new Dictionary<string, List<RalvoZaDataForShape>>();

        /// <summary>
        /// 构件已存的钢筋（没有则为空表；返回的是副本，改它不影响库）
        /// </summary>
        public static List<RalvoZaDataForShape> GetSNodeRebarInfo(string uid)
        {
            return _sNodeRebarInfos.TryGetValue(uid, out List<RalvoZaDataForShape> datas)
                ? new List<RalvoZaDataForShape>(datas)
                : new List<RalvoZaDataForShape>();
        }

        /// <summary>
        /// 用给出的钢筋替换构件已存的钢筋
        /// </summary>
        public static void AddOrUpdateSNodeRebarInfo(string uid, IEnumerable<RalvoZaDataForShape> datas)
        {
            _sNodeRebarInfos[uid] = new List<RalvoZaDataForShape>(datas);
        }

        /// <summary>
        /// 加入一根钢筋；构件已有同名钢筋时替换它
        /// </summary>
        public static void AddOrUpdateSNodeRebarInfo(string uid, RalvoZaDataForShape data)
        {
            if (!_sNodeRebarInfos.TryGetValue(uid, out List<RalvoZaDataForShape> datas))
            {
                datas = new List<RalvoZaDataForShape>();
                _sNodeRebarInfos[uid] = datas;
            }
            int index = datas.FindIndex(o => o.Name == data.Name);
            if (index >= 0)
            {
                datas[index] = data;
            }
            else
            {
                datas.Add(data);
            }
        }

        /// <summary>
        /// 删除构件已存的钢筋
        /// </summary>
        public static void DeleteSNodeRebarInfo(string uid)
        {
            _sNodeRebarInfos.Remove(uid);
        }
    }
}
