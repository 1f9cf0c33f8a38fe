/*
 * A concrete brace component with two flags, IsCorner and IsSide. Their setters skip values equal
 * to the current one. Unlike the beam's setters, they raise no property-change notification and no
 * ChartChanged, so a change made here notifies no listener.
 */
using System;
using System.Windows;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Rebar.Accurate;

namespace RENLATIA.SydeTro.Specialized
{
    [Serializable]
    public class STComponentOfConcreteBrace: STComponentOfConcrete
    {
        private bool _isCorner;

        private bool _isSide;

        public bool IsCorner
        {
            get
            {
                return this._isCorner;
            }
            set
            {
                if (value != this._isCorner)
                {
                    this._isCorner = value;
                }
            }
        }

        public bool IsSide
        {
            get
            {
                return this._isSide;
            }
            set
            {
                if (value != this._isSide)
                {
                    this._isSide = value;
                }
            }
        }

    }
}
