// Stand-in of the YJDog dongle (the library and its hardware are not served): no dongle is
// attached, so every check is refused.
namespace YJDog
{
    public static class Dog
    {
        /// <summary>Whether the attached dongle holds the licence of this activation code.</summary>
        public static bool Check(string authKey)
        {
            return false;
        }
    }
}
