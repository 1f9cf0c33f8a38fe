/*
 * A hole that also keeps a thickness, EThinck, stored as given.
 */
namespace RENLATIA.SydeTro.Fitting
{
    public class STEntityHole:STHole
    {
        private double _EThinck;
        public double EThinck
        {
            get { return this._EThinck; }
            set { this._EThinck = value; }
        }
    }
}
