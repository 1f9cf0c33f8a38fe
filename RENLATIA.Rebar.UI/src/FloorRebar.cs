/*
 * Keeps one lazily created instance of a RalvoZa subclass whose data-source override hands back a
 * list. GetInstance builds the object on its first call and returns that same object afterwards;
 * the private constructor leaves GetInstance as the only way to create it.
 */
using System.Collections.Generic;
using System.Windows;

namespace RENLATIA.Rebar.UI
{
    public class FloorRebar : RalvoZa
    {
        private readonly string[] _rebarDatas;
        private static FloorRebar _floorRebar;

        /// <summary>
        /// 获取构件钢筋实例
        /// </summary>
        /// <returns></returns>
        public static FloorRebar GetInstance()
        {
            if (null == _floorRebar)
            {
                _floorRebar = new FloorRebar();
            }

            return _floorRebar;
        }      

        /// <summary>
        /// 构造函数
        /// </summary>
        private FloorRebar()
        {
        }

        /// <summary>
        /// 钢筋数据源
        /// </summary>
        /// <returns></returns>
        public override List<Dictionary<string, string>> RebarDataSources()
        {
            //用于钢筋数据计算
            var rebarDatasCal = new List<Dictionary<string, string>>();

            // Nothing is added, so every call returns a new, empty list, and a change one caller
            // makes to its list never reaches the next caller.
            return rebarDatasCal;
        }
    }
}
