using System.ComponentModel;

namespace RENLATIA.SydeTro.Material
{
    public enum MaterialType
    {
        /// <summary>
        /// Values are not in declaration order, for example Curtain = 11 is declared before
        /// Aluminum = 3. Persist and compare by value, not by position.
        /// </summary>
        Other = 0,
        /// <summary>
        /// The Description text is the Chinese display name; members without it display their
        /// identifier.
        /// </summary>
        [Description("钢")]
        Steel = 1,
        [Description("混凝土")]
        Concrete = 2,
        Curtain = 11,
        Aluminum = 3,
        ColdFormed = 4,
        Rebar = 5,
        Wood = 6,
        PrecastConcrete = 7,
        Hole_Wall = 9,
        Hole_Floor = 10,
        Brick = 8,
        Glass = 12,
        SteelAndAlu = 13,
        /// <summary>缺省材料</summary>
        Default = 14,
        /// <summary>主筋</summary>
        MainRebar = 15,
        /// <summary>箍筋</summary>
        StirrupRebar = 16,
        /// <summary>洞口边筋</summary>
        OpeningSideRebar = 17,
        /// <summary>A YJK section of bars only (its material code 8 reads as 4)</summary>
        RebarOnly = 4,
        /// <summary>A YJK steel-reinforced concrete section (its material code 9 reads as 5)</summary>
        SteelReinforcedConcrete = 5,
    }
}
