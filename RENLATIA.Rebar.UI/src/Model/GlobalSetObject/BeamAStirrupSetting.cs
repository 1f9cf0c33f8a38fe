namespace RENLATIA.Rebar.UI.Model.GlobalSetObject
{
    /// <summary>
    /// A beam's stirrup values, which the beam stirrup window edits.
    /// </summary>
    public class BeamAStirrupSetting
    {
    }
}
