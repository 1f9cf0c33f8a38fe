/*
 * A rebar material whose steel grade Level defaults to HRB335.
 */
using System;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.SydeTro.Material
{
    [Serializable]
    public class Rebar : MaterialBase
    {
        RENLATIA.SydeTro.Rebar.Level _level;

        public RENLATIA.SydeTro.Rebar.Level Level
        {
            get { return _level; }
            set
            {
                // Listeners hear of Level only on a real change.
                if (_level != value)
                {
                    _level = value;
                    OnPropertyChanged("Level");
                }
            }
        }
        public override MaterialType Type
        {
            get { return MaterialType.Rebar; }
        }

        public Rebar()
        {
            this._level = RENLATIA.SydeTro.Rebar.Level.HRB335;
        }

        public Rebar(string name)
        {
            this._level = RENLATIA.SydeTro.Rebar.Level.HRB335;
            // Rebar does not override Name, so the given name is stored and read back.
            this.Name = name;
        }
    }
}
