namespace RENLATIA.YJK.Base
{
    /// <summary>
    /// One child member under a beam foundation info record.
    /// </summary>
    class BeamChildWrapper : RefElementWrapper
    {
    }
}
