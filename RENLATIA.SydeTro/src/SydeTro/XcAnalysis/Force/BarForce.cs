/*
 * Holds eight double values for one bar as four pairs: N_Max, N_Min, V_Max and M_Max, each stored
 * beside a companion with the _DZ suffix. Every property is a plain get and set over its own
 * private field, with no checks or derived values. Any double, including NaN, infinities or
 * negatives, is kept exactly as assigned, and every field reads 0 until set. [Serializable] lets
 * instances pass through .NET runtime serialization, and ExpandableObjectConverter makes a
 * PropertyGrid show the object as an expandable node listing the eight properties.
 */
using System;

namespace RENLATIA.SydeTro.XcAnalysis.Force
{
    [Serializable]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class BarForce
    {
        /// <summary>
        /// Fields pair up by prefix, and each _DZ field is written only through its matching _DZ
        /// property.
        /// </summary>
        double _n_max;
        double _n_max_dz;
        double _n_min;
        double _n_min_dz;
        double _v_max;
        double _v_max_dz;
        double _m_max;
        double _m_max_dz;

        public double N_Max
        {
            get
            {
                return _n_max;
            }
            set
            {
                _n_max = value;
            }
        }

        public double N_Max_DZ
        {
            get
            {
                return _n_max_dz;
            }
            set
            {
                _n_max_dz = value;
            }
        }

        public double N_Min
        {
            get
            {
                return _n_min;
            }
            set
            {
                _n_min = value;
            }
        }

        public double N_Min_DZ
        {
            get
            {
                return _n_min_dz;
            }
            set
            {
                _n_min_dz = value;
            }
        }

        public double V_Max
        {
            get
            {
                return _v_max;
            }
            set
            {
                _v_max = value;
            }
        }

        public double V_Max_DZ
        {
            get
            {
                return _v_max_dz;
            }
            set
            {
                _v_max_dz = value;
            }
        }

        public double M_Max
        {
            get
            {
                return _m_max;
            }
            set
            {
                _m_max = value;
            }
        }

        public double M_Max_DZ
        {
            get
            {
                return _m_max_dz;
            }
            set
            {
                _m_max_dz = value;
            }
        }
    }
}
