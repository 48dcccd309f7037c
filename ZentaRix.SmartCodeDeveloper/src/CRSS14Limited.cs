namespace ZentaRix.SmartCodeDeveloper
{
    /// <summary>
    /// GS1 DataBar Limited (RSS Limited) after ISO/IEC 24724: a GTIN-14 whose first digit is 0
    /// or 1, in 79 modules (74 of elements and the 5-module light space after the right guard),
    /// filling m_BarHeight. Data, Verify and text are those of CRSS14.
    /// </summary>
    public class CRSS14Limited : CRSS14
    {
        private static readonly int[][] s_groups = {
            new int[] { 0, 17, 9, 6, 3, 28 }, new int[] { 183064, 13, 13, 5, 4, 728 },
            new int[] { 820064, 9, 17, 3, 6, 6454 }, new int[] { 1000776, 15, 11, 5, 4, 203 },
            new int[] { 1491021, 11, 15, 4, 5, 2408 }, new int[] { 1979845, 19, 7, 8, 1, 1 },
            new int[] { 1996939, 7, 19, 1, 8, 16632 } };

        /// <summary>
        /// The 89 check characters of the standard in checksum order. Each is six spaces and six
        /// bars of 8 modules each (none wider than 3), interleaved space first, then a 1-module
        /// space and bar; the number here is 21 * (rank of the spaces) + (rank of the bars) as
        /// Widths numbers the 21 combinations.
        /// </summary>
        private static readonly int[] s_checkCharacters = {
            0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23,
            24, 25, 26, 27, 28, 29, 30, 31, 32, 33, 34, 35, 36, 37, 38, 39, 40, 41, 42, 43, 45, 52,
            57, 63, 64, 65, 66, 73, 74, 75, 76, 77, 78, 79, 82, 126, 127, 128, 129, 130, 132, 141,
            142, 143, 144, 145, 146, 210, 211, 212, 213, 214, 215, 216, 217, 220, 316, 317, 318,
            319, 320, 322, 323, 326, 337 };

        public CRSS14Limited()
        {
            m_highestFirstDigit = '1';
            m_BarcodeType = 27;
        }

        /// <summary>
        /// 47 elements, space first: guard, left character, check character, right character,
        /// guard and the trailing space.
        /// </summary>
        public override void DrawBarcode()
        {
            m_inputString = Data();
            m_displayString = m_inputString;
            long value = long.Parse(m_inputString);
            int[] left = Character((int)(value / 2013571), s_groups, 7, false);
            int[] right = Character((int)(value % 2013571), s_groups, 7, false);
            // Weights 3^n mod 89 over the 28 elements from the left.
            int sum = 0;
            int weight = 1;
            for (int j = 0; j < 28; j++)
            {
                sum += weight * (j < 14 ? left[j] : right[j - 14]);
                weight = weight * 3 % 89;
            }
            int check = s_checkCharacters[sum % 89];
            int[] spaces = Widths(check / 21, 8, 6, 3, true);
            int[] bars = Widths(check % 21, 8, 6, 3, true);
            int[] e = new int[47];
            e[0] = e[1] = e[28] = e[29] = e[44] = e[45] = 1;
            e[46] = 5;
            for (int j = 0; j < 14; j++)
            {
                e[2 + j] = left[j];
                e[30 + j] = right[j];
            }
            for (int j = 0; j < 6; j++)
            {
                e[16 + 2 * j] = spaces[j];
                e[17 + 2 * j] = bars[j];
            }
            DrawRow(Modules(e, 0, 47, '0'), m_StartY, m_BarHeight);
        }

        public override int GetBarcodeLength()
        {
            return 79 * m_MinimalBarWidth;
        }
    }
}
