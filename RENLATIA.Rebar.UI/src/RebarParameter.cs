namespace RENLATIA.Rebar.UI
{
    /// <summary>
    /// One parameter of a bar shape: its key (the Tag of its text box and label on the shape's
    /// canvas) and the value typed there.
    /// </summary>
    public class RebarParameter
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
