using System;

namespace RENLATIA.SydeTro
{
    /// <summary>
    /// 面构件: a member spread over an area (floor, wall).
    /// </summary>
    [Serializable]
    public abstract class STAreaSegment : STSegment
    {
        /// <summary>
        /// Area members of one type are equal when their outlines are; subclasses add their own
        /// data to the test.
        /// </summary>
        public virtual bool IsEquals(object obj)
        {
            var other = obj as STAreaSegment;
            if (other == null || other.GetType() != GetType())
                return false;
            if (Longitudinal == null || other.Longitudinal == null)
                return Longitudinal == other.Longitudinal;
            return Longitudinal.IsEquals(other.Longitudinal);
        }
    }
}
