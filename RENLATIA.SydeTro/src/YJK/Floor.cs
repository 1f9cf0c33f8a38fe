namespace RENLATIA.YJK
{
    /// <summary>
    /// A storey of the result database.
    /// </summary>
    public class Floor
    {
    }
}
