/*
 * STWallCRIn holds a wall's rebar input: areas at two positions, horizontal area, ratios and
 * related values, plus a swap used when the wall's direction is reversed.
 */
using System;
using System.Xml.Serialization;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Rebar;

namespace RENLATIA.SydeTro.Wall
{
    [Serializable]
    public class STWallCRIn : BaseInput
    {
        private double _as;
        private double _as1;
        private double _as2;
        private double _rwv;
        private double _rsh;
        private double _ash;
        private double _uc;
        private double _vmin;
        private double _asv;

        public double As//(仅用于显示， 实际上并不参与后续计算)
        {
            get { return _as; }
            set { _as = value; }
        }

        /// <summary>
        /// 位置1的配筋面积
        /// </summary>
        [XmlAttribute]
        public double As1
        {
            get { return _as1; }
            set { _as1 = value; }
        }
        /// <summary>
        /// 位置2的配筋面积
        /// </summary>
        [XmlAttribute]
        public double As2
        {
            get { return _as2; }
            set { _as2 = value; }
        }

        public double Rwv
        {
            get { return _rwv; }
            set { _rwv = value; }
        }
        public double Rsh
        {
            get { return _rsh; }
            set { _rsh = value; }
        }
        /// <summary>
        /// 表示水平配筋面积(实配面积)
        /// </summary>
        [XmlAttribute]
        public double Ash
        {
            get { return _ash; }
            set { _ash = value; }
        }
        public double Uc
        {
            get { return _uc; }
            set { _uc = value; }
        }
        public double UVmin
        {
            get { return _vmin; }
            set { _vmin = value; }
        }

        public double Asv
        {
            get { return _asv; }
            set { _asv = value; }
        }

        public override bool IsEmpty
        {
            // Empty means As, As1, As2, Rsh, Rwv, Ash, Uc and UVmin are all exactly zero.
            get { return As == 0 && As1 == 0 && As2 == 0 && Rsh == 0 && Rwv == 0 && Ash == 0 && Uc == 0 && UVmin == 0; }
        }

        internal void m_Swap()
        {
            // Swaps As1 with As2 and Rwv with Rsh. For example, As1 = 300 and As2 = 500 become 500
            // and 300. As, Ash, Uc, UVmin and Asv are left unchanged.
            var al1 = As1;
            var al2 = As2;
            var arv = Rwv;

            As1 = al2;
            As2 = al1;
            Rwv = Rsh;
            Rsh = arv;
        }
    } 
}
