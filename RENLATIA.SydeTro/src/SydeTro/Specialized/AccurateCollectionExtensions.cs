using System.Linq;
using RENLATIA.SydeTro.Rebar;

namespace RENLATIA.SydeTro.Specialized
{
    /// <summary>
    /// 配筋实体集合的查询
    /// </summary>
    public static class AccurateCollectionExtensions
    {
        /// <summary>
        /// True when the collection holds at least one bar of kind T; false for no collection.
        /// </summary>
        public static bool Has<T>(this AccurateCollection collection)
        {
            return collection != null && collection.Items.OfType<T>().Any();
        }
    }
}
