using System;

namespace RENLATIA.Common
{
    /// <summary>
    /// A node of the bar-shape library's element-type tree; ParentId Guid.Empty marks a top-level
    /// node.
    /// </summary>
    public class PropertyInfo
    {
        public Guid Id { get; set; }

        public Guid ParentId { get; set; }

        /// <summary>
        /// The node's name.
        /// </summary>
        public string PropertyName { get; set; }
    }
}
