namespace RENLATIA.XcFramework.Progress
{
    /// <summary>
    /// 进度: a root progress that counts its steps and shows no window of its own.
    /// </summary>
    public class XProgress : XProgressBase
    {
    }
}
