namespace RENLATIA.Rebar.UI.Model.节点设置
{
    /// <summary>
    /// A dictionary shown in a property grid, one row a key.
    /// </summary>
    public class DictionaryPropertyGridAdapter<TKey, TValue>
    {
        /// <summary>
        /// The name and description a key's row shows.
        /// </summary>
        public class PropertyAttributes
        {
            public string DisplayName { get; set; }

            public string Description { get; set; }
        }
    }
}
