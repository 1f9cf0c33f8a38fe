namespace RENLATIA.YJK
{
    /// <summary>
    /// A row of the project parameter table of the slab result database.
    /// </summary>
    public class ProjectPara
    {
    }
}
