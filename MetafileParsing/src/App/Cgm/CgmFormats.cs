/*
 * Shared CGM constants (profile name strings, a profile-id prefix, page dimensions and numeric
 * limits), read through the type name because the abstract class has no instance members.
 */
namespace App.Cgm
{
    internal  abstract class CgmFormats
    {
        public const double DivUpdateProgress = 30d;
        public static readonly string cnstFormat1;
        public static readonly string cnstFormat2;
        public static readonly string cnstFormat3;
        public static readonly string cnstFormat4;
        public static readonly string cnstFormat5;
        public const int cnstMaxWord = 0x7fc0;
        public const double cnstA4Height = 297d;
        public const double cnstA4Width = 105d;
        public const double cnstDigitDiv = 6.103515625E-05;
        public static readonly string constProfileId;
        public const int maxintatom = 0xc000;
        /// <summary>
        /// Runs once, before the first read of a static readonly field; the const fields are
        /// inlined where used and do not trigger it.
        /// </summary>
        static CgmFormats()
        {
            cnstFormat1 = "MIL-D-28003";
            cnstFormat2 = "UG180";
            cnstFormat3 = "WEBCGM";
            cnstFormat4 = "ISODRAW";
            cnstFormat5 = "MIL-D-28003A/BASIC-1.2";
            constProfileId = "PROFILEID:";
        }
    }
}
