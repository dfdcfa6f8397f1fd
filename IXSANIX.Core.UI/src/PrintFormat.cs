/*
 * Gives each print layout an integer code in one shared sequence. The codes run from 0 to 33 with
 * no gaps or repeats, and -1 sits outside that range. Every member is a static field, so callers
 * read them through the type name.
 */
namespace IXSANIX.Core.UI
{
    /// <summary>
    /// The struct has no instance fields, so an instance carries no data.
    /// </summary>
    public struct PrintFormat
    {
        /// <summary>
        /// At -1, this code sits below the 0-based range and cannot collide with any layout code.
        /// </summary>
        public static int ErrorViewType = -1;
        /// <summary>
        /// These are static fields rather than constants, so they cannot serve as switch case
        /// labels.
        /// </summary>
        public static int TwelveByOne = 0;
        public static int ThreeByOne = 1;
        public static int SixByOne = 2;
        public static int NineByOne = 3;
        public static int FifteenByOne = 4;
        public static int SixteenByOne = 5;
        public static int FourByOne = 6;
        public static int SixByTwo = 7;
        public static int EightByTwo = 8;
        public static int SixByTwoAddOneR = 9;
        public static int ThreeByThree = 10;
        public static int ThreeByThreeAddOneR = 11;
        public static int ThreeByThreeAddThreeR = 12;
        public static int ThreeByFour = 13;
        public static int FourByFour = 14;
        public static int ThreeByFourAddOneR = 15;
        public static int ThreeByFourAddThreeR = 16;
        public static int FourByFourAddOneR = 17;
        public static int ThreeByFive = 18;
        public static int ThreeByFiveAddOneR = 19;
        public static int ThreeByFiveAddThreeR = 20;
        public static int SixAddThree = 21;
        public static int SixAddNine = 22;
        public static int RhythmOne = 23;
        public static int RhythmThree = 24;
        public static int SixAddNineAddOneR = 25;
        public static int SixAddSixAddThree = 26;
        public static int SixAddSixAddThreeAddOneR = 27;
        public static int TenByOne = 28;
        /// <summary>
        /// The T-prefixed names continue the same sequence from 29.
        /// </summary>
        public static int T6_3 = 29;
        public static int T6_3_1R = 30;
        public static int T6_2_6_1 = 31;
        public static int T6_2_1R_6_1 = 32;
        /// <summary>
        /// At 33, this is the highest code, so the next free value is 34.
        /// </summary>
        public static int T12_1_6_1 = 33;
    }
}
