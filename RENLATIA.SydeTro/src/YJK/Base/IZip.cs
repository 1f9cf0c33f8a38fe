namespace RENLATIA.YJK.Base
{
    /// <summary>
    /// A part of a record that is written back as the bytes it was read from.
    /// </summary>
    internal interface IZip
    {
        byte[] ToArray();
    }
}
