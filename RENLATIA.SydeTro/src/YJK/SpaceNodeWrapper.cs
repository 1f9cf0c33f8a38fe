/*
 * Reads one 176-byte space-node record in place from the shared data array: integer fields and the
 * X and Y coordinates come from the start block, and a parameter block is placed 148 bytes in.
 */
namespace RENLATIA.YJK
{
    internal class SpaceNodeWrapper : ElementWrapper
    {
        private StartPosWrapper _Start;
        private ParametersWrapper _Parameter;

        public override int Size => 176;
        public int Num => _Start.Integer1;
        public int MessageStart => _Start.Integer2;
        public int LayerCount => _Start.Integer3;
        public int Id => _Start.Integer4;
        public int StdLayerNum => _Start.Integer5;
        public int 参数 => _Start.Integer6;
        /// <summary>
        /// X and Y are doubles read straight from the start bytes at offsets 28 and 36, eight bytes
        /// apart, rather than through the integer slots.
        /// </summary>
        public double X => MainDataWrapper.BytesToDouble(_Start.Bytes, 28);
        public double Y => MainDataWrapper.BytesToDouble(_Start.Bytes, 36);
        public int TopOffset => _Start.Integer15;

        public SpaceNodeWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version, null, null)
        {
            _Start = new StartPosWrapper(data, nStartPos, version);
            // The parameter block begins at offset 148, leaving 28 bytes up to the end of the
            // 176-byte record.
            _Parameter = new ParametersWrapper(data, nStartPos + 148, version);
        }

        public override string ToString()
        {
            return $"SpaceNodeWrapper.Num={Num}";
        }
    }
}
