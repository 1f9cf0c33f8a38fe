namespace RENLATIA.SydeTro.BLL
{
    /// <summary>
    /// Material strength and tension steel areas of the members of one level. GirType holds one
    /// character a member kind ('梁', '柱', '墙'), FloorBar one a slab reinforcement kind; the
    /// slab areas are kept one a slab kind.
    /// </summary>
    public class ConcreteStrength
    {
        /// <summary>Number of slab reinforcement kinds a level keeps.</summary>
        public const int FloorBarCount = 8;

        public string m_strLevelName { get; set; }

        public string GirType { get; set; } = string.Empty;

        public string FloorBar { get; set; } = string.Empty;

        public double GirTopTensionSteelReinfArea { get; set; }

        public double GirBottomTensionSteelReinfArea { get; set; }

        public double ColTensionSteelReinfArea { get; set; }

        public double WallTensionSteelReinfArea { get; set; }

        public double[] FloorTensionSteelReinfAreaX { get; set; } = new double[FloorBarCount];

        public double[] FloorTensionSteelReinfAreaY { get; set; } = new double[FloorBarCount];

        public double[] FloorTensionSteelReinfAreaXY { get; set; } = new double[FloorBarCount];

        /// <summary>True for a record refreshed from a file, false for a new one.</summary>
        public bool Load { get; set; }
    }
}
