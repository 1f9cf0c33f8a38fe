namespace RENLATIA.YJK
{
    /// <summary>
    /// The model a list of records belongs to: the document it was read from.
    /// </summary>
    class YJKModel
    {
        public Base.FileDocument Document { get; set; }
    }
}
