using System.Collections.Generic;

namespace RENLATIA.SydeTro.Framework
{
    /// <summary>
    /// The chosen wall type: its parameters (kind, seismic grade ...), each a value of a named
    /// parameter.
    /// </summary>
    public sealed class WallTypeSelecteControler
    {
        private readonly List<ParameterValue> _parameters = new List<ParameterValue>();

        public IList<ParameterValue> Parameters { get { return _parameters; } }
    }
}
