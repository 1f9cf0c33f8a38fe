namespace RENLATIA.Common
{
    /// <summary>
    /// Turns objects stored in the database into text.
    /// </summary>
    public static class ObjDbSugar
    {
        /// <summary>
        /// The object as JSON text.
        /// </summary>
        public static string OBJtoJson(object obj)
        {
            return obj.SerializeToJson();
        }
    }
}
