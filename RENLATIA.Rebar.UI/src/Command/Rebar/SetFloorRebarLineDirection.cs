namespace RENLATIA.Rebar.Command.Rebar
{
    /// <summary>
    /// The picks by which the slab-bar direction window sets a direction in the model.
    /// </summary>
    public static class SetFloorRebarLineDirection
    {
        /// <summary>
        /// Two points are picked.
        /// </summary>
        public const int SELECT_POINT = 1;

        /// <summary>
        /// A line is picked.
        /// </summary>
        public const int SELECT_LINE = 2;
    }
}
