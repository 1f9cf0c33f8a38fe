/*
 * A structural steel material whose grade Level defaults to Q235, and whose Name reads back that
 * grade's text.
 */
using System;
using RENLATIA.SydeTro.Utils;
using RENLATIA.SydeTro.Framework;

namespace RENLATIA.SydeTro.Material
{
    [Serializable]
    public class Steel : MaterialBase
    {
        private SteelLevel _level;

        public SteelLevel Level
        {
            get { return _level; }
            set
            {
                if (_level != value)
                {
                    // Listeners hear of Level only on a real change.
                    _level = value;
                    OnPropertyChanged("Level");
                }
            }
        }
        public override MaterialType Type
        {
            get { return MaterialType.Steel; }
        }

        public override string Name
        {
            get
            {
                return _level.ToString();
            }
        }

        public Steel()
        {
            this._level = SteelLevel.Q235;
        }

        public Steel(string name)
        {
            this._level = SteelLevel.Q235;
            this.Name = name;
        }
        public Steel(SteelLevel level)
        {
            // Writes the field directly, so no Level notification is raised.
            this._level = level;
        }
    }
}
