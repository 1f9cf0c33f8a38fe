/*
 * Extends LoadWrapper with a settable LoadType value held as a double.
 */
namespace RENLATIA.YJK
{
    class BeamWallLoadWrapper:LoadWrapper
    {
        public double LoadType { get; set; }
        public BeamWallLoadWrapper Create(byte[] data, int nPos, YJKVersion version)
        {
            return null;
        }
    }
}
