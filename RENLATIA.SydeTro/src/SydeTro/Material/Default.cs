/*
 * A default, placeholder material. All instances compare equal and share one hash.
 */
using System;

namespace RENLATIA.SydeTro.Material
{
    [Serializable]
    public class Default : MaterialBase
    {
        public static readonly Default Empty = new Default();

        public override MaterialType Type
        {
            get { return MaterialType.Default; }
        }

        /// <summary>
        /// A hash of 0 for every instance, together with Equals below, makes Empty and any new
        /// Default interchangeable as dictionary keys.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            return obj is Default;
        }
    }
}
