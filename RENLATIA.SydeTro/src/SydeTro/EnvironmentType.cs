using System.ComponentModel;

namespace RENLATIA.SydeTro
{
    /// <summary>
    /// 混凝土环境类型
    /// </summary>
    public enum EnvironmentType
    {
        /// <summary>
        /// None=0 is the unset default. The values skip 4 and 7 to 9, and the last two jump to 10
        /// and 20. Do not step between classes by adding 1, and do not assume the values are
        /// contiguous.
        /// </summary>
        None = 0,

        /// <summary>
        /// 一
        /// </summary>
        [Description("一类")]
        A = 1,

        /// <summary>
        /// 二a
        /// </summary>
        [Description("二a类")]
        Ba = 2,

        /// <summary>
        /// 二b
        /// </summary>
        [Description("二b类")]
        Bb = 3,

        /// <summary>
        /// 三a
        /// </summary>
        [Description("三a类")]
        Ca = 5,

        /// <summary>
        /// 三b
        /// </summary>
        [Description("三b类")]
        Cb = 6,

        /// <summary>
        /// 四
        /// </summary>
        [Description("四类")]
        D = 10,

        /// <summary>
        /// 五
        /// </summary>
        [Description("五类")]
        E = 20,

        // The conditions below are single bits above the classes, so they can be combined with
        // each other (places and a grade) and never meet a class value.

        /// <summary>
        /// 室内潮湿环境
        /// </summary>
        InSide_Damp = 0x100,

        /// <summary>
        /// 露天潮湿环境
        /// </summary>
        OutSide_DampAir = 0x200,

        /// <summary>
        /// 受除冰盐影响环境
        /// </summary>
        OutSide_RetainResource = 0x400,

        /// <summary>
        /// 海风环境
        /// </summary>
        OutSide_Marine = 0x800,

        /// <summary>
        /// 干湿交替环境
        /// </summary>
        OutSide_AlterDryAndWet = 0x1000,

        /// <summary>
        /// 盐渍土、海岸环境
        /// </summary>
        OutSide_SaltWater = 0x2000,

        /// <summary>
        /// 等级一
        /// </summary>
        Class1 = 0x4000,

        /// <summary>
        /// 等级二
        /// </summary>
        Class2 = 0x8000,

        /// <summary>
        /// 等级三
        /// </summary>
        Class3 = 0x10000
    }
}
