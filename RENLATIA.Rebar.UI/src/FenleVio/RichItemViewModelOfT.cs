namespace RENLATIA.Rebar.UI.FenleVio
{
    /// <summary>
    /// A row of the settings lists whose value has a known type.
    /// </summary>
    public abstract class RichItemViewModel<T> : RichItemViewModel
    {
        public new virtual T Value
        {
            get { return (T)base.Value; }
            set { base.Value = value; }
        }
    }
}
