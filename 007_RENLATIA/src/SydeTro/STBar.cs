using System;

namespace RENLATIA.SydeTro
{
    /// <summary>
    /// 杆件: a member laid along a line between two end points (beam, column, brace).
    /// </summary>
    [Serializable]
    public abstract class STBar : STSegment
    {
        /// <summary>
        /// Bars are the same bar only when they are the same object; subclasses compare their own
        /// data instead.
        /// </summary>
        public virtual bool IsEquals(object obj)
        {
            return ReferenceEquals(this, obj);
        }

        /// <summary>Elevation of the bar's top at end p.</summary>
        public virtual double GetZTop(int p = 1)
        {
            return GetEndPoint(p).Z;
        }

        /// <summary>Elevation of the bar's bottom at end p.</summary>
        public virtual double GetZBot(int p = 0)
        {
            return GetEndPoint(p).Z;
        }
    }
}
