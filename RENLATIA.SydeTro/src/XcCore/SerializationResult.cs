using System.Collections.Generic;

namespace RENLATIA.XcCore
{
    /// <summary>What a serialization run reports: whether it went through, its messages, and the
    /// members of the data that no property of the classes took.</summary>
    public class SerializationResult
    {
        public bool IsCompleted { get; set; }

        public List<string> Messages { get; } = new List<string>();

        public List<string> IgnoredMembers { get; } = new List<string>();
    }
}
