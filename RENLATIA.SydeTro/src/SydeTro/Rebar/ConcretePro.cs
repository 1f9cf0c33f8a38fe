using RENLATIA.SydeTro.Material;

namespace RENLATIA.SydeTro.Rebar
{
    /// <summary>
    /// The concrete of a member for the rebar design: its strength grade.
    /// </summary>
    public sealed class ConcretePro
    {
        public ConcretePro(ConcreteLevel level)
        {
            Level = level;
        }

        public ConcreteLevel Level { get; private set; }

        /// <summary>
        /// The grade's name, e.g. "C30".
        /// </summary>
        public string STName
        {
            get { return Level.ToString(); }
        }
    }
}
