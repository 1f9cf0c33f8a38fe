using System;

namespace RENLATIA.SydeTro.Longitudinal
{
    /// <summary>
    /// Axis that runs along a grid line between its two ends; it moves with the model.
    /// </summary>
    [Serializable]
    public class LongGrid : LongBase
    {
        public LongGrid()
            : base()
        { }

        public LongGrid(Point start, Point end)
        {
            this.Start = start;
            this.End = end;
        }

        public override LongBase Clone()
        {
            return new LongGrid(new Point(this.Start), new Point(this.End)) { Normal = this.Normal };
        }
    }
}
