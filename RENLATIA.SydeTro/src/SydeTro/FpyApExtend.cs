/*
 * Turns a cover or environment flag value into a class name for display. The FpyAp overload keeps
 * only its location bits and passes them on as an EnvironmentType. The EnvironmentType overload
 * first uses the enum's Description attribute, then falls back to a fixed order of flag tests.
 */
namespace RENLATIA.SydeTro
{
    public static class FpyApExtend
    {
        /// <summary>
        /// 类别
        /// </summary>
        /// <param name="fpyap"></param>
        /// <returns></returns>
        public static string NickName(this FpyAp fpyap)
        {
            // Only the Location and RebarLocation bits survive the mask, and the cast reads those
            // same bits as EnvironmentType flags.
            return ((EnvironmentType)(fpyap & (FpyAp.Location | FpyAp.RebarLocation))).NickName();
        }

        /// <summary>
        /// 类别
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string NickName(this EnvironmentType type)
        {
            // A non-empty Description attribute wins over every flag test below. An empty or
            // missing one falls through to them.
            var v = AttributeUtils.GetDescriptionAttributeValue(type);
            if (!string.IsNullOrEmpty(v))
                return v;
            // Retained-resource and marine bits are tested first, so they decide the class even
            // when damp, dry-wet or salt-water bits are also set.
            if ((type & (EnvironmentType.OutSide_RetainResource | EnvironmentType.OutSide_Marine)) != 0)
            {
                return "二b类";
            }

            if ((type & (EnvironmentType.InSide_Damp | EnvironmentType.OutSide_DampAir)) != 0)
            {
                // Grade bits are tried from Class1 upward, so Class1|Class3 gives 二a类. With no
                // grade bit set, the result is an empty string rather than a fallback class.
                if ((type & EnvironmentType.Class1) != 0)
                    return "二a类";
                if ((type & EnvironmentType.Class2) != 0)
                    return "二b类";
                if ((type & EnvironmentType.Class3) != 0)
                    return "三a类";

                return "";
            }

            if ((type & EnvironmentType.OutSide_AlterDryAndWet) != 0)
            {
                if ((type & EnvironmentType.Class2) != 0)
                    return "二a类";
                if ((type & EnvironmentType.Class3) != 0)
                    return "三a类";
                return "";
            }

            if ((type & EnvironmentType.OutSide_SaltWater) != 0)
                return "三b类";


            // Reached when no tested bit is set and no description applies.
            return "一类";
        }
    }
}
