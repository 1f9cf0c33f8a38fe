/*
 * Reads a 248-byte stair record entirely from the integer slots of its start block. Id here sits
 * in slot 2, not slot 4 as in the stair position and space node records.
 */
namespace RENLATIA.YJK
{
    internal class StairsWrapper : ElementWrapper
    {
        private StartPosWrapper _Start;

        public override int Size => 248;
        public int Num => _Start.Integer1;
        public int Id => _Start.Integer2;
        public int U1 => _Start.Integer3;
        public int U2 => _Start.Integer4;
        public int 起点位置 => _Start.Integer5;
        public int U3 => _Start.Integer6;
        /// <summary>
        /// Slots 7 to 21 hold three platform groups of five values each (平台高, 平台宽, 平台板厚, 平台梁宽,
        /// 平台梁高). Group n starts at slot 7 + 5(n-1), so group 2 starts at 12 and group 3 at 17.
        /// </summary>
        public int 平台高1 => _Start.Integer7;
        public int 平台宽1 => _Start.Integer8;
        public int 平台板厚1 => _Start.Integer9;
        public int 平台梁宽1 => _Start.Integer10;
        public int 平台梁高1 => _Start.Integer11;
        public int 平台高2 => _Start.Integer12;
        public int 平台宽2 => _Start.Integer13;
        public int 平台板厚2 => _Start.Integer14;
        public int 平台梁宽2 => _Start.Integer15;
        public int 平台梁高2 => _Start.Integer16;
        public int 平台高3 => _Start.Integer17;
        public int 平台宽3 => _Start.Integer18;
        public int 平台板厚3 => _Start.Integer19;
        public int 平台梁宽3 => _Start.Integer20;
        public int 平台梁高3 => _Start.Integer21;
        public int U4 => _Start.Integer22;
        /// <summary>
        /// Each of the four flight groups keeps the same order: 楼梯宽, 楼梯厚, an unnamed slot, 平板长, an
        /// unnamed slot, 低端踏数, 高端踏数. Their widths sit at slots 23, 32, 40 and 48. There are two
        /// unnamed slots between groups 1 and 2 but only one between the later groups, so the first
        /// gap is nine slots and the others eight.
        /// </summary>
        public int 楼梯宽1 => _Start.Integer23;
        public int 楼梯厚1 => _Start.Integer24;
        public int U5 => _Start.Integer25;
        public int 平板长1 => _Start.Integer26;
        public int U6 => _Start.Integer27;
        public int 低端踏数1 => _Start.Integer28;
        public int 高端踏数1 => _Start.Integer29;
        public int U7 => _Start.Integer30;
        public int U8 => _Start.Integer31;
        public int 楼梯宽2 => _Start.Integer32;
        public int 楼梯厚2 => _Start.Integer33;
        public int U9 => _Start.Integer34;
        public int 平板长2 => _Start.Integer35;
        public int U10 => _Start.Integer36;
        public int 低端踏数2 => _Start.Integer37;
        public int 高端踏数2 => _Start.Integer38;
        public int U11 => _Start.Integer39;
        public int 楼梯宽3 => _Start.Integer40;
        public int 楼梯厚3 => _Start.Integer41;
        public int U12 => _Start.Integer42;
        public int 平板长3 => _Start.Integer43;
        public int U13 => _Start.Integer44;
        public int 低端踏数3 => _Start.Integer45;
        public int 高端踏数3 => _Start.Integer46;
        public int U14 => _Start.Integer47;
        public int 楼梯宽4 => _Start.Integer48;
        public int 楼梯厚4 => _Start.Integer49;
        public int U15 => _Start.Integer50;
        public int 平板长4 => _Start.Integer51;
        public int U16 => _Start.Integer52;
        public int 低端踏数4 => _Start.Integer53;
        public int 高端踏数4 => _Start.Integer54;
        /// <summary>
        /// Slots 55 to 58 follow the last flight group: 起点标高, then three 梯梁位置 values.
        /// </summary>
        public int 起点标高 => _Start.Integer55;
        public int 梯梁位置1 => _Start.Integer56;
        public int 梯梁位置2 => _Start.Integer57;
        public int 梯梁位置3 => _Start.Integer58;

        public StairsWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version, null, null)
        {
            _Start = new StartPosWrapper(data, nStartPos, version);
        }

        public override string ToString()
        {
            return $"StairsWrapper.Num={Num}";
        }
    }
}
