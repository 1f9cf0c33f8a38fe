/*
 * Round-brace rebar input that adds two stored values, AreaCommon and Uc, to the stirrup areas and
 * section size inherited from BraceRInput. STBraceCRound casts its combiner input to this type.
 */
using System;
using System.Text;
using RENLATIA.SydeTro.Brace;
using RENLATIA.SydeTro.Rebar;

namespace RENLATIA.SydeTro.Round
{
    [Serializable]
    public class STBraceCRoundRIn : BraceRInput
    {
        private double _areaCommon;
        private double _uc;

		public double AreaCommon
		{
			set => _areaCommon=value;
            get => _areaCommon;
        }

		public double Uc
		{
			set => _uc=value;
            get => _uc;
        }
        public override void SetValue(string property, Object value)
        {
        }
        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();

            return sb.ToString();
        }
    }
}
