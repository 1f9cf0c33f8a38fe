namespace RENLATIA.YJK
{
    /// <summary>
    /// The placement number of a column that a parameter list belongs to.
    /// </summary>
    class ParameterNum
    {
        public int ColumnNum { get; set; }
    }
}
