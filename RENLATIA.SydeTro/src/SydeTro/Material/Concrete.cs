/*
 * A concrete material whose grade is Level, and whose name is that grade's enum text.
 */
using System;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.SydeTro.Material
{
    [Serializable]
    public class Concrete : MaterialBase
    {
        ConcreteLevel _level;

        public ConcreteLevel Level
        {
            get { return _level; }
            set
            {
                // Listeners hear of Level only when the grade actually changes.
                if (_level != value)
                {
                    _level = value;
                    OnPropertyChanged("Level");
                }
            }
        }

        public override MaterialType Type
        {
            get { return MaterialType.Concrete; }
        }

        public override string Name
        {
            get
            {
                // Name reads back the grade's text, so it changes whenever Level does.
                return _level.ToString();
            }
        }

        public Concrete() { }

        public Concrete(ConcreteLevel level)
        {
            // Writes the field directly, so constructing raises no Level notification.
            this._level = level;
        }
        public Concrete(string name)
        {
            this.Level = ConcreteLevel.CustomizeConcrete;
        }
    }
}
