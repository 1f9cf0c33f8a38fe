/*
 * Declares one record's storage as fifty four-byte fields, mostly floats, with an int LoadComb
 * field directly before each of TopM, BotM and Vkn and each of their counterparts with suffix 2.
 */
namespace RENLATIA.YJK.Base
{
    /// <summary>
    /// The fields of the record, in the order the constructor reads them.
    /// </summary>
    internal partial class ColumnBeamWrapper
    {
        private float _TopAsu;
        private float _U3;
        private float _SteelTop;
        private float _U5;
        private float _U6;
        private float _U7;
        private int _LoadCombTopM;
        private float _TopM;
        private float _TopAsu1;
        private float _U11;
        private float _SteelTop1;
        private float _BtmAsd;
        private float _U14;
        private float _SteelBot;
        private int _LoadCombBotM;
        private float _BotM;
        private float _U18;
        private float _U19;
        private float _U20;
        private float _U21;
        private float _U22;
        private float _Asv1;
        private float _Asv;
        private int _LoadCombVkn;
        private float _Vkn;
        /// <summary>
        /// From here the first group's sequence repeats with suffix 2, except in two places: _U,
        /// _U30 and the int _U31 stand where _U5, _U6 and the float _U7 stood, and _U48 stands
        /// where _Asv stood, so this group has one Asv field rather than two.
        /// </summary>
        private float _TopAsu2;
        private float _U28;
        private float _SteelTop2;
        private float _U;
        private float _U30;
        private int _U31;
        private int _LoadCombTopM2;
        private float _TopM2;
        private float _TopAsu2_2;
        private float _U35;
        private float _SteelTop2_2;
        private float _BtmAsd2;
        private float _U38;
        private float _SteelBot2;
        private int _LoadCombBotM2;
        private float _BotM2;
        private float _U42;
        private float _U43;
        private float _U44;
        private float _U45;
        private float _U46;
        private float _Asv2;
        private float _U48;
        private int _LoadCombVkn2;
        private float _Vkn2;
    }
}
