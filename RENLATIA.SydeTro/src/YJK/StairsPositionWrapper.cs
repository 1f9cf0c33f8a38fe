/*
 * Reads a 72-byte stair placement record whose first five integer slots follow the same order as
 * SpaceNodeWrapper (Num, MessageStart, LayerCount, Id, StdLayerNum), followed by StairsNum and
 * FloorNum.
 */
namespace RENLATIA.YJK
{
    internal class StairsPositionWrapper : ElementWrapper
    {
        private StartPosWrapper _Start;

        public override int Size => 72;
        public int Num => _Start.Integer1;
        public int MessageStart => _Start.Integer2;
        public int LayerCount => _Start.Integer3;
        public int Id => _Start.Integer4;
        public int StdLayerNum => _Start.Integer5;
        /// <summary>
        /// StairsNum and FloorNum stay raw integers; nothing here resolves them to a StairsWrapper
        /// or a floor.
        /// </summary>
        public int StairsNum => _Start.Integer6;
        public int FloorNum => _Start.Integer7;

        public StairsPositionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version, null, null)
        {
            _Start = new StartPosWrapper(data, nStartPos, version);
        }

        public override string ToString()
        {
            return $"StairsPositionWrapper.Num={Num}";
        }
    }
}
