/*
 * Holds the root configuration object: line-length and number-direction recognition settings,
 * model-match tuning values, and the ST, Plot and Check sub-objects. The current instance is read
 * from ConfigSerializer instead of from a field of this class.
 */
using System;
using System.Xml.Serialization;
using RENLATIA.XcFramework.Utils;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.XcFramework.STConfig
{
    [Serializable]
    public class Root : NotifyPropertyChangedBase, IConfigObject
    {
        private static string _lastSolution;
        private static Root _lastConfig;
        private static Root _default;

        private int _xlLengthLessThen;//只识别长度小于该值的线
        private bool _numberLeftToRight;//识别数字方向 true从左往右
        private bool _numberBotToTop;//识别数字方向 true 从下往上
        private bool _saveWhenImported;

        /// <summary>
        /// 第一眼就知道对不对：起始匹配
        /// </summary>
        public double ModelMatchSeed;
        /// <summary>
        /// 再增加多少个
        /// </summary>
        public double ModelMatchIncr;
        /// <summary>
        /// 增加几次
        /// </summary>
        public int ModelMatchCount;
        private static Root Default
        {
            get
            {
                return _default;
            }
        }

        /// <summary>
        /// Starts non-null, so ST can be read straight after construction. InitialzeAsDefault later
        /// swaps it for a fresh STObjcet.
        /// </summary>
        private STObjcet _st = new STObjcet();

        public STObjcet ST
        {
            get { return _st; }
            set { _st = value; }
        }

        public Plot Plot
        {
            get;
            set;
        }

        public static Root Instance
        {
            get
            {
                // Each read goes through ConfigSerializer, so callers get whatever config that
                // serializer holds at the time, not a cached copy.
                return ConfigSerializer.Instance.Config;
            }
        }

        private StCheck _check = new StCheck();

        public StCheck Check
        {
            get { return _check; }
            set { _check = value; }
        }


        internal static event Action InstanceChanged;

        private static void InstanceChange()
        {
            // The null check skips the call when no handler is subscribed.
            if (InstanceChanged != null)
            {
                InstanceChanged();
            }
        }

        void IConfigObject.InitialzeAsDefault()
        {
            // Only ST is reset here; Check keeps its current object and Plot keeps its current
            // value.
            ST = new STObjcet();
        }

        void IConfigObject.OnLoaded()
        {
        }
    }
}
