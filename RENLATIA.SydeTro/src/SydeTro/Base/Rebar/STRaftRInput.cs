/*
 * Carries the four raft reinforcement values, top and bottom in X and Y, as plain stored numbers
 * with no checks and no IsEmpty or ToString override in this class.
 */
using System.Xml.Serialization;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Rebar.Outline;

namespace RENLATIA.SydeTro.Base.Rebar
{
    /// <summary>
    /// 筏板配筋入参
    /// </summary>
    [System.Serializable]
    public sealed class STRaftRInput : BaseInput
    {
        /// <summary>
        /// Each field is read and written only through its matching property below, which stores
        /// the value as given.
        /// </summary>
        private double _topX;

        private double _topY;

        private double _botX;

        private double _botY;

        /// <summary>
        /// 顶部筋截面为X向矩形
        /// </summary>
        public double TopX
        {
            get { return _topX; }
            set { _topX = value; }
        }

        /// <summary>
        /// 顶部筋截面为Y向矩形筋
        /// </summary>
        public double TopY
        {
            get { return _topY; }
            set { _topY = value; }
        }

        /// <summary>
        /// 底部筋截面为X向矩形筋
        /// </summary>
        public double BotX
        {
            get { return _botX; }
            set { _botX = value; }
        }

        /// <summary>
        /// 底部筋截面为Y向矩形筋
        /// </summary>
        public double BotY
        {
            get { return _botY; }
            set { _botY = value; }
        }
    }
}
