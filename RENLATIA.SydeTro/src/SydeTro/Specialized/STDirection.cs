using System;
using System.Collections.Generic;

namespace RENLATIA.SydeTro.Specialized
{
    /// <summary>
    /// 构件的走向: the connections met along the component, in order from its start.
    /// </summary>
    [Serializable]
    public class STDirection
    {
        public List<STDirectionConnect> Connects { get; } = new List<STDirectionConnect>();
    }

    /// <summary>
    /// One connection of a component with another member along its direction.
    /// </summary>
    [Serializable]
    public class STDirectionConnect
    {
        /// <summary>
        /// Whether the connection also relates the two members in plan (X and Y).
        /// </summary>
        public bool IsXYRelativity { get; set; }
    }

    /// <summary>
    /// A connection of a concrete beam: the support it stands at, by its position in Connects,
    /// and whether the beam ends there as a cantilever (XT).
    /// </summary>
    [Serializable]
    public class STDirConnectOfConcreteBeam : STDirectionConnect
    {
        public int Index { get; set; }

        public bool IsXT { get; set; }
    }
}
