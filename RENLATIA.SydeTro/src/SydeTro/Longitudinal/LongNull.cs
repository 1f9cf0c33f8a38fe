using System;

namespace RENLATIA.SydeTro.Longitudinal
{
    /// <summary>
    /// The axis of an object that has none: no ends, and no offset.
    /// </summary>
    [Serializable]
    public class LongNull : LongBase
    {
        public static readonly LongNull Instance = new LongNull();

        /// <summary>
        /// The offset an object without axis has.
        /// </summary>
        public double Distance
        {
            get { return 0; }
        }

        public override LongBase Clone()
        {
            return this;
        }
    }
}
