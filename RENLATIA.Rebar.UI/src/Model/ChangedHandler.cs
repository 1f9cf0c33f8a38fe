namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// Tells a listener that a value changed, with its new and its old value.
    /// </summary>
    public delegate void ChangedHandler(object sender, object newValue, object oldValue);
}
