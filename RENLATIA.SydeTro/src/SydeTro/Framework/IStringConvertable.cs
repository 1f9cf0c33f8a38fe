/*
 * Exposes a value as a readable and writable string through SValue.
 */
namespace RENLATIA.SydeTro.Framework
{
    public interface IStringConvertable
    {
        string SValue { get; set; }
    }
}
