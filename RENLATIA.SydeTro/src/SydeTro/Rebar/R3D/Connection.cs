/*
 * Three connection kinds; Binding is 0 and so the default.
 */
namespace RENLATIA.SydeTro.Rebar.R3D
{
    public enum Connection
    {
        Binding = 0,
        Mechanical = 1,
        Welding = 2,
    }
}
