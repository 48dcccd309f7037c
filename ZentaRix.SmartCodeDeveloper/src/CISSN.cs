/*
 * Draws a 13-digit bar pattern whose data begins with 977, and builds an ISSN caption from the
 * same digits, using the layout state inherited from CBarcode. Verify turns raw input into a
 * 12-digit string, GetCheckDigit adds a weighted mod-10 digit, and DrawBarcode paints, in order,
 * the start guard, six left digits, the centre guard, the remaining right digits, the check digit
 * and the end guard. Each module is painted through DrawBarPattern, which advances the shared
 * m_StartX, so the drawing order sets the horizontal layout. GetBarcodeLength repeats the same
 * walk without painting to report the total width. Init adjusts bar height and start position for
 * a text line before drawing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZentaRix.SmartCodeDeveloper
{
    public class CISSN : CBarcode
    {
        /// <summary>
        /// Controls Verify's lenient path. With 0, the first three input characters are dropped
        /// before digits are kept. With 1, every digit is kept. With any other value, no digit is
        /// kept and the result is "977" padded with zeros.
        /// </summary>
        private int m_addprefix;
        /// <summary>
        /// Parity per left-half position. Rows are chosen by the leading digit of m_inputString and
        /// columns by position 0–5. A 0 selects the first pattern set in RetrievePattern and a 1
        /// the second. With a leading 9 the row reads 0,1,1,0,1,0.
        /// </summary>
        private static int[][] ISSN_Parity = new int[10][];
        /// <summary>
        /// Runs once before the type is first used and fills all ten rows of six entries. Every row
        /// begins with 0.
        /// </summary>
        static CISSN()
        {
            ISSN_Parity[0] = new int[6];
            ISSN_Parity[1] = new int[6];
            ISSN_Parity[2] = new int[6];
            ISSN_Parity[3] = new int[6];
            ISSN_Parity[4] = new int[6];
            ISSN_Parity[5] = new int[6];
            ISSN_Parity[6] = new int[6];
            ISSN_Parity[7] = new int[6];
            ISSN_Parity[8] = new int[6];
            ISSN_Parity[9] = new int[6];
            ISSN_Parity[0][0] = 0;
            ISSN_Parity[0][1] = 0;
            ISSN_Parity[0][2] = 0;
            ISSN_Parity[0][3] = 0;
            ISSN_Parity[0][4] = 0;
            ISSN_Parity[0][5] = 0;
            ISSN_Parity[1][0] = 0;
            ISSN_Parity[1][1] = 0;
            ISSN_Parity[1][2] = 1;
            ISSN_Parity[1][3] = 0;
            ISSN_Parity[1][4] = 1;
            ISSN_Parity[1][5] = 1;
            ISSN_Parity[2][0] = 0;
            ISSN_Parity[2][1] = 0;
            ISSN_Parity[2][2] = 1;
            ISSN_Parity[2][3] = 1;
            ISSN_Parity[2][4] = 0;
            ISSN_Parity[2][5] = 1;
            ISSN_Parity[3][0] = 0;
            ISSN_Parity[3][1] = 0;
            ISSN_Parity[3][2] = 1;
            ISSN_Parity[3][3] = 1;
            ISSN_Parity[3][4] = 1;
            ISSN_Parity[3][5] = 0;
            ISSN_Parity[4][0] = 0;
            ISSN_Parity[4][1] = 1;
            ISSN_Parity[4][2] = 0;
            ISSN_Parity[4][3] = 0;
            ISSN_Parity[4][4] = 1;
            ISSN_Parity[4][5] = 1;
            ISSN_Parity[5][0] = 0;
            ISSN_Parity[5][1] = 1;
            ISSN_Parity[5][2] = 1;
            ISSN_Parity[5][3] = 0;
            ISSN_Parity[5][4] = 0;
            ISSN_Parity[5][5] = 1;
            ISSN_Parity[6][0] = 0;
            ISSN_Parity[6][1] = 1;
            ISSN_Parity[6][2] = 1;
            ISSN_Parity[6][3] = 1;
            ISSN_Parity[6][4] = 0;
            ISSN_Parity[6][5] = 0;
            ISSN_Parity[7][0] = 0;
            ISSN_Parity[7][1] = 1;
            ISSN_Parity[7][2] = 0;
            ISSN_Parity[7][3] = 1;
            ISSN_Parity[7][4] = 0;
            ISSN_Parity[7][5] = 1;
            ISSN_Parity[8][0] = 0;
            ISSN_Parity[8][1] = 1;
            ISSN_Parity[8][2] = 0;
            ISSN_Parity[8][3] = 1;
            ISSN_Parity[8][4] = 1;
            ISSN_Parity[8][5] = 0;
            ISSN_Parity[9][0] = 0;
            ISSN_Parity[9][1] = 1;
            ISSN_Parity[9][2] = 1;
            ISSN_Parity[9][3] = 0;
            ISSN_Parity[9][4] = 1;
            ISSN_Parity[9][5] = 0;
        }
        public CISSN()
          : base()
        {
            // This twelve-character default is what Verify returns for empty input and for input
            // that passes the strict check.
            m_defaultString = "977000000000";
            m_BarcodeType = 9;
            m_addprefix = 0;
        }
        private void ReleaseResources()
        {
        }
        public void Init(int drawBarCheckDigit, string csInputMessage, double dNarrowBar, double dFinalHeight, int nStartX, int nStartY, double dRatio, GraphicsStructure gs)
        {
            // Holds the measured text height, or stays 0 when no text is included, so the height
            // adjustment below removes nothing.
            int num1 = 0;
            System.Drawing.RectangleF rectangleF = new System.Drawing.RectangleF();
            string s = "A";
            System.Drawing.SizeF stringSize = new System.Drawing.SizeF();
            if (gs.includeText != 0)
            {
                System.Drawing.Font font = gs.font;
                if (font != null)
                {
                    // The measurement uses the caller's gs, since base.Init has not run yet. The
                    // font falls back to defaultFont when gs.font is null.
                    stringSize = gs.gx.MeasureString(s, font);
                }
                else
                {
                    stringSize = gs.gx.MeasureString(s, defaultFont);
                }
                num1 = (int)(double)stringSize.Height;
            }
            base.Init(drawBarCheckDigit, csInputMessage, dNarrowBar, dFinalHeight, nStartX, nStartY, dRatio, gs);
            // After base.Init, the stored m_gs, m_BarHeight and m_StartY are the values being
            // adjusted.
            GraphicsStructure gs1 = m_gs;
            if (gs1.includeText != 0)
            {
                float num2 = (float)gs1.textOffsetY;
                // Reserves the text offset plus the text line from the bar height. For example, a
                // height of 100 with textOffsetY 2 and a text height of 15 leaves 83.
                m_BarHeight = (int)((double)(float)m_BarHeight - (double)num2) - num1;
                // With verticalPlacement 1, the bars move down by exactly the amount removed from
                // their height, 17 in the example above.
                if (gs1.verticalPlacement == 1)
                    m_StartY = m_StartY + (int)(double)num2 + num1;
            }
        }
        /// <summary>
        /// Strict mode only validates and throws CBarcodeException codes; lenient mode builds a
        /// 12-digit string from whatever digits it finds.
        /// </summary>
        public override string Verify(string input, int strict)
        {
            int length = input.Length;
            if (strict == 1)
            {
                // Length must be exactly 12. Shorter input gives code 2 and longer input gives
                // code 1.
                if (length < 12)
                    throw new CBarcodeException(2);
                if (length > 12)
                    throw new CBarcodeException(1);
                // The first three characters must be '9', '7', '7' (ASCII 57, 55, 55), otherwise
                // code 4.
                if ((int)(sbyte)input[0] != 57 || (int)(sbyte)input[1] != 55 || (int)(sbyte)input[2] != 55)
                    throw new CBarcodeException(4);
                int index = 3;
                while (index < input.Length)
                {
                    // Every character after the prefix must be an ASCII digit '0'–'9' (48–57).
                    if ((int)(sbyte)input[index] > 57 || (int)(sbyte)input[index] < 48)
                        throw new CBarcodeException(4);
                    ++index;
                }
                // A passing strict check returns m_defaultString, not the input.
                return m_defaultString;
            }
            if (length <= 0)
                return m_defaultString;
            string str1 = "977";
            // The result always starts with "977". Only the digits appended after it depend on
            // m_addprefix.
            int num = m_addprefix;
            if (num != 0)
            {
                if (num == 1)
                {
                    for (int index = 0; index < input.Length; ++index)
                    {
                        if ((int)(sbyte)input[index] <= 57 && (int)(sbyte)input[index] >= 48)
                            str1 = str1.Insert(str1.Length, input.Substring(index, 1));
                    }
                }
            }
            else
            {
                // Mode 0 skips the first three characters whatever they contain, so an input that
                // already carries a prefix is not doubled.
                for (int index = 3; index < input.Length; ++index)
                {
                    if ((int)(sbyte)input[index] <= 57 && (int)(sbyte)input[index] >= 48)
                        str1 = str1.Insert(str1.Length, input.Substring(index, 1));
                }
            }
            // Zeros are inserted right after the prefix, which keeps the digits right-aligned. For
            // example, "977" + "1234567" has 10 characters and becomes "977001234567".
            if (str1.Length < 12)
            {
                int num1 = 12 - str1.Length;
                if (0 < num1)
                {
                    uint num2 = (uint)num1;
                    do
                    {
                        str1 = str1.Insert(3, "0");
                    }
                    while ((int)--num2 > 0);
                }
            }
            // Extra digits are cut from the end. For example, "977" followed by twelve digits
            // keeps only the first nine of them.
            if (str1.Length > 12)
                str1 = str1.Remove(12, str1.Length - 12);
            return str1;
        }
        public void SetAddPrefix(int prefix)
        {
            m_addprefix = prefix;
        }
        public int GetAddPrefix() => m_addprefix;
        /// <summary>
        /// Weights digits 3,1,3,… starting from the rightmost and returns the amount that brings
        /// the sum up to a multiple of 10. For "977000000000", '9' has weight 1 and the two '7's
        /// have weights 3 and 1, giving 37 and a check digit of 3.
        /// </summary>
        protected internal override int GetCheckDigit()
        {
            int num1 = 0;
            int num2 = 1;
            for (int index = m_inputString.Length - 1; index >= 0; --index)
            {
                sbyte num3 = (sbyte)m_inputString[index];
                if (num2 == 1)
                {
                    num1 = ((int)num3 - 48) * 3 + num1;
                    num2 = 2;
                }
                else
                {
                    num1 = (int)num3 + num1 - 48;
                    num2 = 1;
                }
            }
            // Same as num1 % 10. A remainder of 0 yields check digit 0 instead of 10.
            int num4 = num1 - num1 / 10 * 10;
            return num4 != 0 ? 10 - num4 : 0;
        }
        public override void DrawBarcode()
        {
            // The returned caption is discarded, but the call still reads m_displayString and
            // throws if it is shorter than ten characters.
            RetrieveOptionalString();
            // The check digit is turned into its ASCII character so the switch below can match it
            // like the input digits.
            sbyte num1 = (sbyte)(GetCheckDigit() + 48);
            // Only guard bars are drawn extended when barstyle is 1. m_extend is reset straight
            // after, so digit bars keep the normal height.
            if (m_gs.barstyle == 1)
                m_extend = 1;
            DrawBarPattern("bsb");
            if (m_gs.barstyle == 1)
                m_extend = 0;
            int index1 = 1;
            // Draws input characters 1–6. The leading character is not drawn as bars. It only
            // selects the ISSN_Parity row for these six.
            while (index1 < 7)
            {
                int num2 = (int)(sbyte)m_inputString[0] - 48;
                int parity = ISSN_Parity[num2][index1 - 1];
                string pattern = RetrievePattern((sbyte)m_inputString[index1], parity);
                DrawBarPattern(pattern);
                // Each pattern character is one module of m_MinimalBarWidth, so a digit adds 7 ×
                // width to m_leftLength.
                int num3 = 0;
                for (int index2 = 0; index2 < pattern.Length; ++index2)
                    num3 = m_MinimalBarWidth + num3;
                m_leftLength = m_leftLength + num3;
                ++index1;
            }
            if (m_gs.barstyle == 1)
                m_extend = 1;
            DrawBarPattern("sbsbs");
            if (m_gs.barstyle == 1)
                m_extend = 0;
            // The right half runs from index 7 to the end. A 12-digit input gives five digits
            // here, and the check digit makes the sixth.
            int index3 = 7;
            if (7 < m_inputString.Length)
            {
                do
                {
                    string csPattern;
                    switch ((int)(sbyte)m_inputString[index3] - 48)
                    {
                        case 0:
                            csPattern = "bbbssbs";
                            break;
                        case 1:
                            csPattern = "bbssbbs";
                            break;
                        case 2:
                            csPattern = "bbsbbss";
                            break;
                        case 3:
                            csPattern = "bssssbs";
                            break;
                        case 4:
                            csPattern = "bsbbbss";
                            break;
                        case 5:
                            csPattern = "bssbbbs";
                            break;
                        case 6:
                            csPattern = "bsbssss";
                            break;
                        case 7:
                            csPattern = "bsssbss";
                            break;
                        case 8:
                            csPattern = "bssbsss";
                            break;
                        case 9:
                            csPattern = "bbbsbss";
                            break;
                        // A non-digit gets an empty pattern, so it paints nothing and adds no
                        // width.
                        default:
                            csPattern = "";
                            break;
                    }
                    DrawBarPattern(csPattern);
                    int num2 = 0;
                    for (int index2 = 0; index2 < csPattern.Length; ++index2)
                        num2 = m_MinimalBarWidth + num2;
                    m_rightLength = m_rightLength + num2;
                    ++index3;
                }
                while (index3 < m_inputString.Length);
            }
            string csPattern1;
            switch ((int)num1 - 48)
            {
                case 0:
                    csPattern1 = "bbbssbs";
                    break;
                case 1:
                    csPattern1 = "bbssbbs";
                    break;
                case 2:
                    csPattern1 = "bbsbbss";
                    break;
                case 3:
                    csPattern1 = "bssssbs";
                    break;
                case 4:
                    csPattern1 = "bsbbbss";
                    break;
                case 5:
                    csPattern1 = "bssbbbs";
                    break;
                case 6:
                    csPattern1 = "bsbssss";
                    break;
                case 7:
                    csPattern1 = "bsssbss";
                    break;
                case 8:
                    csPattern1 = "bssbsss";
                    break;
                case 9:
                    csPattern1 = "bbbsbss";
                    break;
                default:
                    csPattern1 = "";
                    break;
            }
            DrawBarPattern(csPattern1);
            int num4 = 0;
            for (int index = 0; index < csPattern1.Length; ++index)
                num4 = m_MinimalBarWidth + num4;
            m_rightLength = m_rightLength + num4;
            if (m_gs.barstyle == 1)
                m_extend = 1;
            DrawBarPattern("bsb");
            // When barstyle is not 1, m_extend was never raised, so there is nothing to reset.
            if (m_gs.barstyle != 1)
                return;
            m_extend = 0;
        }
        /// <summary>
        /// Adds the module counts of the same sequence DrawBarcode paints and multiplies by
        /// m_MinimalBarWidth. A 12-digit input gives 3 + 42 + 5 + 35 + 7 + 3 = 95 modules, so a
        /// width of 2 gives 190.
        /// </summary>
        public override int GetBarcodeLength()
        {
            sbyte num1 = (sbyte)(GetCheckDigit() + 48);
            int num2 = 0;
            for (int index = 0; index < "bsb".Length; ++index)
                num2 = m_MinimalBarWidth + num2;
            int barPatternLength = num2;
            int index1 = 1;
            while (index1 < 7)
            {
                // The parity lookup must match DrawBarcode's, because the two pattern sets for a
                // digit have the same length. Only the row index has to be a digit to avoid an
                // out-of-range error.
                int parity = ISSN_Parity[(int)(sbyte)m_inputString[0] - 48][index1 - 1];
                string pattern = RetrievePattern((sbyte)m_inputString[index1], parity);
                int num3 = 0;
                for (int index2 = 0; index2 < pattern.Length; ++index2)
                    num3 = m_MinimalBarWidth + num3;
                barPatternLength = num3 + barPatternLength;
                ++index1;
            }
            int num4 = 0;
            for (int index2 = 0; index2 < "sbsbs".Length; ++index2)
                num4 = m_MinimalBarWidth + num4;
            int barPatternLength1 = num4 + barPatternLength;
            int index3 = 7;
            if (7 < m_inputString.Length)
            {
                do
                {
                    string csPattern;
                    switch ((int)(sbyte)m_inputString[index3] - 48)
                    {
                        case 0:
                            csPattern = "bbbssbs";
                            break;
                        case 1:
                            csPattern = "bbssbbs";
                            break;
                        case 2:
                            csPattern = "bbsbbss";
                            break;
                        case 3:
                            csPattern = "bssssbs";
                            break;
                        case 4:
                            csPattern = "bsbbbss";
                            break;
                        case 5:
                            csPattern = "bssbbbs";
                            break;
                        case 6:
                            csPattern = "bsbssss";
                            break;
                        case 7:
                            csPattern = "bsssbss";
                            break;
                        case 8:
                            csPattern = "bssbsss";
                            break;
                        case 9:
                            csPattern = "bbbsbss";
                            break;
                        default:
                            csPattern = "";
                            break;
                    }
                    int num3 = 0;
                    for (int index2 = 0; index2 < csPattern.Length; ++index2)
                        num3 = m_MinimalBarWidth + num3;
                    barPatternLength1 = num3 + barPatternLength1;
                    ++index3;
                }
                while (index3 < m_inputString.Length);
            }
            string csPattern1;
            switch ((int)num1 - 48)
            {
                case 0:
                    csPattern1 = "bbbssbs";
                    break;
                case 1:
                    csPattern1 = "bbssbbs";
                    break;
                case 2:
                    csPattern1 = "bbsbbss";
                    break;
                case 3:
                    csPattern1 = "bssssbs";
                    break;
                case 4:
                    csPattern1 = "bsbbbss";
                    break;
                case 5:
                    csPattern1 = "bssbbbs";
                    break;
                case 6:
                    csPattern1 = "bsbssss";
                    break;
                case 7:
                    csPattern1 = "bsssbss";
                    break;
                case 8:
                    csPattern1 = "bssbsss";
                    break;
                case 9:
                    csPattern1 = "bbbsbss";
                    break;
                default:
                    csPattern1 = "";
                    break;
            }
            // GetBarPatternLength computes the same sum as the inline loops above.
            int barPatternLength2 = GetBarPatternLength(csPattern1) + barPatternLength1;
            string csPattern2 = "bsb";
            return GetBarPatternLength(csPattern2) + barPatternLength2;
        }
        /// <summary>
        /// Reads seven digits from positions 3–9 of m_displayString, weights them 8 down to 2, and
        /// appends a mod-11 check character. For "977123456700", the sum is 112, the check is 121 −
        /// 112 = 9, and the result is "ISSN 1234-5679".
        /// </summary>
        public override string RetrieveOptionalString()
        {
            int num1 = 8;
            int num2 = 0;
            int index = 3;
            do
            {
                num2 = ((int)(sbyte)m_displayString[index] - 48) * num1 + num2;
                --num1;
                ++index;
            }
            while (index < 10);
            // Rounds up to the next multiple of 11. A sum that is already a multiple of 11 gives
            // check 0.
            double num3 = Math.Ceiling((double)num2 / 11.0);
            int num4 = (int)num3 * 11 - num2;
            // A check value of 10 is written as 'X' (ASCII 88). All other values become their
            // digit character.
            sbyte num5 = num4 != 10 ? (sbyte)(num4 + 48) : (sbyte)88;
            string str1 = m_displayString.Substring(3, 7);
            char ch = (char)((int)num5);
            string str2 = str1.Insert(7, ch.ToString());
            // The dash goes after the fourth of the eight caption characters.
            string str3 = str2.Insert(4, "-");
            string str4 = str3.Insert(0, "ISSN ");
            return str4;
        }
        /// <summary>
        /// Counts characters only and never inspects them, so bars and spaces add the same width.
        /// </summary>
        private int GetBarPatternLength(string csPattern)
        {
            int num1 = 0;
            for (int index = 0; index < csPattern.Length; ++index)
                num1 = m_MinimalBarWidth + num1;
            return num1;
        }
        /// <summary>
        /// Paints one rectangle per character from m_StartX and moves m_StartX right by
        /// m_MinimalBarWidth each time, so consecutive calls lay patterns side by side.
        /// </summary>
        private void DrawBarPattern(string csPattern)
        {
            int index = 0;
            if (0 < csPattern.Length)
            {
                do
                {
                    int num1 = m_MinimalBarWidth;
                    GraphicsStructure gs;
                    System.Drawing.Brush brush;
                    // 'b' (ASCII 98) paints with the foreground brush. Any other character paints
                    // with the background brush.
                    if ((int)(sbyte)csPattern[index] == 98)
                    {
                        gs = m_gs;
                        brush = gs.foregroundBrush;
                    }
                    else
                    {
                        gs = m_gs;
                        brush = gs.backgroundBrush;
                    }
                    int m_BarHeight_val = m_BarHeight; // Store original m_BarHeight
                    int barHeight = m_BarHeight;
                    int num2 = 0;
                    int extend = m_extend;
                    if (extend != 0)
                    {
                        // Extension adds a percentage of m_extendFullHeight using integer
                        // division. For example, 50 percent of 30 adds 15 to the bar height.
                        barHeight = m_extendCharHeightPercent * m_extendFullHeight / 100 + barHeight;
                        num2 = barHeight - m_BarHeight_val; // Use original m_BarHeight
                    }
                    if (gs != null)
                    {
                        // With verticalPlacement 0, an extended bar is raised by the extra height,
                        // so it grows upward and keeps its bottom edge. Otherwise it keeps its top
                        // edge and grows downward.
                        if (extend != 0 && gs.verticalPlacement == 0)
                        {
                            if (brush != null)
                                gs.gx.FillRectangle(brush, m_StartX, m_StartY - num2, num1, barHeight);
                        }
                        else
                        {
                            if (brush != null)
                                gs.gx.FillRectangle(brush, m_StartX, m_StartY, num1, barHeight);
                        }
                    }
                    // m_StartX advances even when gs or the brush is null, so the horizontal
                    // layout stays consistent with GetBarcodeLength.
                    m_StartX = m_StartX + num1;
                    ++index;
                }
                while (index < csPattern.Length);
            }
        }
        /// <summary>
        /// Returns a seven-character module pattern from one of three sets chosen by parity 0, 1 or
        /// 2. Any other parity, or a non-digit character, returns an empty string.
        /// </summary>
        private string RetrievePattern(sbyte c, int parity)
        {
            string result = "";
            if (parity == 0)
            {
                switch ((int)c - 48)
                {
                    case 0:
                        result = "sssbbsb";
                        break;
                    case 1:
                        result = "ssbbssb";
                        break;
                    case 2:
                        result = "ssbssbb";
                        break;
                    case 3:
                        result = "sbbbbsb";
                        break;
                    case 4:
                        result = "sbsssbb";
                        break;
                    case 5:
                        result = "sbbsssb";
                        break;
                    case 6:
                        result = "sbsbbbb";
                        break;
                    case 7:
                        result = "sbbbsbb";
                        break;
                    case 8:
                        result = "sbbsbbb";
                        break;
                    case 9:
                        result = "sssbsbb";
                        break;
                }
            }
            else if (parity == 1)
            {
                switch ((int)c - 48)
                {
                    case 0:
                        result = "sbssbbb";
                        break;
                    case 1:
                        result = "sbbssbb";
                        break;
                    case 2:
                        result = "ssbbsbb";
                        break;
                    case 3:
                        result = "sbssssb";
                        break;
                    case 4:
                        result = "ssbbbsb";
                        break;
                    case 5:
                        result = "sbbbssb";
                        break;
                    case 6:
                        result = "ssssbsb";
                        break;
                    case 7:
                        result = "ssbsssb";
                        break;
                    case 8:
                        result = "sssbssb";
                        break;
                    case 9:
                        result = "ssbsbbb";
                        break;
                }
            }
            else if (parity == 2)
            {
                switch ((int)c - 48)
                {
                    case 0:
                        result = "bbbssbs";
                        break;
                    case 1:
                        result = "bbssbbs";
                        break;
                    case 2:
                        result = "bbsbbss";
                        break;
                    case 3:
                        result = "bssssbs";
                        break;
                    case 4:
                        result = "bsbbbss";
                        break;
                    case 5:
                        result = "bssbbbs";
                        break;
                    case 6:
                        result = "bsbssss";
                        break;
                    case 7:
                        result = "bsssbss";
                        break;
                    case 8:
                        result = "bssbsss";
                        break;
                    case 9:
                        result = "bbbsbss";
                        break;
                }
            }
            return result;
        }
        /// <summary>
        /// Looks up the ISSN_Parity entry for digit character c at position idx. A character
        /// outside '0'–'9' indexes outside the table and throws.
        /// </summary>
        private int RetrieveParity(sbyte c, int idx)
        {
            int num = (int)c - 48;
            return ISSN_Parity[num][idx];
        }
        /// <summary>
        /// base.Dispose runs in finally, so the base class is disposed even if ReleaseResources
        /// throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }
    }
}
