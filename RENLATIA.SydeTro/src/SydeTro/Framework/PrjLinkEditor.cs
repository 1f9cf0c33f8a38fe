namespace RENLATIA.SydeTro.Framework
{
    /// <summary>
    /// The editor of a linked project, with the wall type chosen for drawing walls.
    /// </summary>
    public sealed class PrjLinkEditor
    {
        /// <summary>
        /// The wall type chosen for drawing walls, with its parameters.
        /// </summary>
        public readonly WallTypeSelecteControler _DrawningWallTypeSelecteControler = new WallTypeSelecteControler();
    }
}
