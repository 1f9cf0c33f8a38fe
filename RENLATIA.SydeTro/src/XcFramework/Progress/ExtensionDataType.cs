/*
 * Named byte signatures that tag kinds of extension data; ExtensionDataIO compares the stored
 * bytes against an instance's Features. The signatures differ in length (13, 14 and 16 bytes), so
 * any prefix check must use the length of the instance's own array.
 */
namespace RENLATIA.XcFramework.Progress
{
    public class ExtensionDataType
    {
        public byte[] Features;
        /// <summary>
        /// 嵌入式导入配置
        /// </summary>
        public static readonly ExtensionDataType Embe = new ExtensionDataType(
            0X5F, 0X36, 0X27, 0X95, 0X87, 0X48, 0X06, 0X6F, 0X79, 0XFD, 0XA3, 0XB1, 0X53
        );

        /// <summary>
        /// 洞口导入位置配置
        /// </summary>
        public static readonly ExtensionDataType Hole = new ExtensionDataType(
            0X38, 0X85, 0X25, 0X82, 0X2C, 0XA8, 0XD3, 0X8D, 0X64, 0X10, 0X5B, 0X21, 0XFA
        );

        /// <summary>
        /// 条形受力点导入配置
        /// </summary>
        public static readonly ExtensionDataType LoadPoint = new ExtensionDataType(
            0X1A, 0XD8, 0X66, 0X8B, 0XD8, 0X8E, 0X42, 0XEE, 0X4A, 0XEB, 0X15, 0X72, 0X4B
        );

        /// <summary>
        /// 板筋导入插件配置
        /// </summary>
        public static readonly ExtensionDataType FloorBarManage = new ExtensionDataType(
            52, 126, 248, 127, 42, 41, 184, 0, 172, 194, 38, 214, 127, 128
        );

        /// <summary>
        /// 以前的剖切信息记录
        /// </summary>
        public static readonly ExtensionDataType SectionElevConfig = new ExtensionDataType(
            0, 0, 0, 0, 7, 1, 57, 84, 4, 151, 110, 22, 80, 237, 242, 243
        );

        /// <summary>
        /// The array is stored as given, and Features is a public field, so writing into it changes
        /// the signature for every user of that instance.
        /// </summary>
        public ExtensionDataType(params byte[] features)
        {
            Features = features;
        }
    }
}
