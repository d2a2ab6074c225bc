/*
 * Holds MAX part-number strings as public static fields of one static class, grouped by a prefix
 * in each field name.
 */
namespace Globals
{
    public static class PartNums
    {
        /// <summary>
        /// A field name's digits do not always repeat its value; for example, mAX90_722 holds
        /// MAX98722.
        /// </summary>
        public static string mAX90_722 = "MAX98722";

        public static string mAX80_508 = "MAX98508";
        public static string mAX80_928 = "MAX98928";
        public static string mAX80_507 = "MAX98507";
        public static string mAX80_927 = "MAX98927";

        public static string mHZ03_708 = "MAX98708";
        public static string mHZ03_373 = "MAX98373";
        public static string mHZ03_374 = "MAX98374";

        /// <summary>
        /// From this group on, field names carry the full five-digit number after the prefix.
        /// </summary>
        public static string mHZ06_98932 = "MAX98932";
        public static string mHZ06_98512 = "MAX98512";
        public static string mHZ06_98724 = "MAX98724";

        public static string mHZ09_98723 = "MAX98723";
        public static string mHZ07_98740 = "MAX98740";

        public static string mHZ13_98728 = "MAX98728";
        /// <summary>
        /// Part numbers are not a fixed length, since this one carries a trailing B.
        /// </summary>
        public static string mHZ13_98512B = "MAX98512B";
        public static string mHZ13_98937 = "MAX98937";

        public static string mHZ14_98390 = "MAX98390";
        public static string mHZ14_98513 = "MAX98513";

        public static string mHZ16_98709 = "MAX98709";
        public static string mHZ16_98395 = "MAX98395";

        public static string mHZ17_98050 = "MAX98050";

        //HZ21
        public static string mHZ21_98396 = "MAX98396";
        public static string mHZ21_98710 = "MAX98710";
    }
}
