/*
 * Concrete component for a column that adds two flags, IsCorner and IsSide; each is kept in its
 * own field and set through SetProperty like the other properties in this document.
 */
using System;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.SydeTro.Specialized
{
    [Serializable]
    public class STComponentOfConcreteColumn : STComponentOfConcrete
    {
        private bool _isCorner;
        private bool _isSide;

        public bool IsCorner
        {
            get { return _isCorner; }
            set
            {
                this.SetProperty(value, ref _isCorner);
            }
        }

        public bool IsSide
        {
            get { return _isSide; }
            set
            {
                this.SetProperty(value, ref _isSide);
            }
        }
    }
}
