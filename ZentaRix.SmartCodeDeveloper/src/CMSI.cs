/*
 * Draws a barcode of decimal digits and measures its width. DrawBarcode lays out a start pattern
 * "bbs", one 12-module pattern per input digit, a check digit from GetCheckDigit, and a stop
 * pattern "bssb". Each pattern character is one module of m_MinimalBarWidth drawn left to right,
 * with m_StartX advanced as it goes. GetBarcodeLength walks the same sequence without drawing, so
 * the two must change together. Verify either rejects bad input or reduces it to at most 34
 * digits, which is the length GetCheckDigit accepts.
 */
using System.Drawing;
using System.Runtime.InteropServices;

namespace ZentaRix.SmartCodeDeveloper
{
    public class CMSI : CBarcode
    {
        /// <summary>
        /// Fallback result of Verify, set to eight zeros by the constructor.
        /// </summary>
        private string m_Validate = "";

        /// <summary>
        /// Uses m_inputString, m_gs and m_StartX, all set up by the base class; each pattern call
        /// moves m_StartX right.
        /// </summary>
        public override void DrawBarcode()
        {
            int num = 0;
            // Adds 48 so the check value 0..9 becomes the character code '0'..'9', which
            // RetrievePattern expects.
            sbyte num2 = (sbyte)(GetCheckDigit() + 48);
            DrawBarPattern("bbs");
            num = 0;
            if (0 < m_inputString.Length)
            {
                do
                {
                    // Each input character becomes a 12-module digit pattern; the cast assumes the
                    // input already holds only digits.
                    DrawBarPattern(RetrievePattern((sbyte)m_inputString[num]));
                    ++num;
                }
                while (num < m_inputString.Length);
            }
            DrawBarPattern(RetrievePattern(num2));
            DrawBarPattern("bssb");
        }

        /// <summary>
        /// If setup throws, flag stays false and the finally block disposes the base object before
        /// the exception leaves the constructor.
        /// </summary>
        public CMSI()
        {
            bool flag = false;
            try
            {
                m_Validate = "00000000";
                m_BarcodeType = BarcodeTypes.TRC_MSI;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Checks or cleans a candidate input string, keeping the 34-digit limit that GetCheckDigit
        /// relies on.
        /// </summary>
        public override string Verify(string input, int strict)
        {
            int length = input.Length;
            // Strict mode (strict == 1) throws on the first problem: empty input, more than 34
            // characters, or any character outside '0'..'9'.
            if (1 == strict)
            {
                if (length <= 0)
                {
                    throw new CBarcodeException(CBarcodeException.BarcodeError.MISSING_INPUTSTRING);
                }
                if (length > 34)
                {
                    throw new CBarcodeException(CBarcodeException.BarcodeError.INPUTSTRING_WRONG_LENGTH);
                }
                int num = 0;
                if (0 < input.Length)
                {
                    do
                    {
                        if (input[num] > '9' || input[num] < '0')
                        {
                            throw new CBarcodeException(CBarcodeException.BarcodeError.INVALID_TO_ENCODE_CHARACTER);
                        }
                        ++num;
                    }
                    while (num < input.Length);
                }
                // On success strict mode returns m_Validate, not the input.
                return m_Validate;
            }
            // Lenient mode never throws: empty input yields m_Validate.
            if (length <= 0)
            {
                return m_Validate;
            }
            string str = "";
            int num2 = 0;
            if (0 < input.Length)
            {
                do
                {
                    if (input[num2] <= '9' && input[num2] >= '0')
                    {
                        // Keeps digits in their original order and drops everything else, so
                        // "12-34a" becomes "1234".
                        str = str.Insert(str.Length, input.Substring(num2, 1));
                    }
                    ++num2;
                }
                while (num2 < input.Length);
            }
            // If no digits survive filtering, the eight-zero fallback is used.
            if (str.Length <= 0)
            {
                str = m_Validate;
            }
            // Truncates to the first 34 digits.
            if (str.Length > 34)
            {
                str = str.Remove(34, str.Length - 34);
            }
            return str;
        }

        /// <summary>
        /// Total width is (3 + 12 per digit + 12 + 4) modules times m_MinimalBarWidth; for "1234"
        /// with width 2 that is (3 + 48 + 12 + 4) × 2 = 134.
        /// </summary>
        public override int GetBarcodeLength()
        {
            sbyte checkChar = (sbyte)(GetCheckDigit() + 48);
            string valPattern;
            string csPattern = "bbs";
            int num = 0;
            int startIndex = 0;
            int num2;
            if (0 < csPattern.Length)
            {
                do
                {
                    num2 = m_MinimalBarWidth + num;
                    ++startIndex;
                    num = num2;
                }
                while (startIndex < csPattern.Length);
            }
            int num3 = num;
            num = 0;
            if (0 < m_inputString.Length)
            {
                do
                {
                    valPattern = RetrievePattern((sbyte)m_inputString[num]);
                    num2 = 0;
                    startIndex = 0;
                    if (0 < valPattern.Length)
                    {
                        do
                        {
                            num2 = m_MinimalBarWidth + num2;
                            ++startIndex;
                        }
                        while (startIndex < valPattern.Length);
                    }
                    num3 = num2 + num3;
                    ++num;
                }
                while (num < m_inputString.Length);
            }
            valPattern = RetrievePattern(checkChar);
            num2 = 0;
            startIndex = 0;
            if (0 < valPattern.Length)
            {
                do
                {
                    num2 = m_MinimalBarWidth + num2;
                    ++startIndex;
                }
                while (startIndex < valPattern.Length);
            }
            num3 = num2 + num3;
            csPattern = "bssb";
            num = 0;
            startIndex = 0;
            if (0 < csPattern.Length)
            {
                do
                {
                    num = m_MinimalBarWidth + num;
                    ++startIndex;
                }
                while (startIndex < csPattern.Length);
            }
            return num + num3;
        }

        /// <summary>
        /// Computes the mod-10 check digit from m_inputString, or -1 when it is longer than 34
        /// characters. For "1234" the digits at odd positions from the right ("13") sum to 4, and
        /// those at even positions ("24") are doubled to 48, whose digit sum is 12. Adding these
        /// gives 16, and 10 - 6 = 4.
        /// </summary>
        protected internal override int GetCheckDigit()
        {
            int num = 0;
            int length = m_inputString.Length;
            if (length > 34)
            {
                return -1;
            }
            string @string = "";
            long num2 = 0L;
            // Adds the digits at every second position, starting one left of the last digit.
            int num3 = length - 2;
            if (num3 >= 0)
            {
                do
                {
                    num += (int)m_inputString[num3] - 48;
                    num3 += -2;
                }
                while (num3 >= 0);
            }
            // Collects the digits at every second position, starting at the last digit, keeping
            // left-to-right order because each one is inserted at the front while walking
            // leftward.
            num3 = length - 1;
            if (num3 >= 0)
            {
                do
                {
                    @string = @string.Insert(0, m_inputString.Substring(num3, 1));
                    num3 += -2;
                }
                while (num3 >= 0);
            }
            num3 = 0;
            if (0 < @string.Length)
            {
                do
                {
                    // Parses the collected digits as a decimal number; at most 17 digits, so it
                    // fits in a long.
                    num2 = (long)@string[num3] + num2 * 10L - 48L;
                    ++num3;
                }
                while (num3 < @string.Length);
            }
            // Doubling gives at most 18 digits.
            num2 *= 2L;
            int num4 = 0;
            int num5 = 0;
            long num6 = 1L;
            int num7;
            // Counts the decimal digits of the doubled value; the 18-step cap keeps num6 at or
            // below 10^18, within long range.
            while (num2 / num6 > 0L)
            {
                ++num5;
                num6 *= 10L;
                ++num4;
                if (num4 >= 18)
                {
                    break;
                }
            }
            long num8 = 1L;
            if (0 < num5)
            {
                num7 = num5;
                do
                {
                    long num9 = num8 * 10L;
                    // Extracts one decimal digit per pass, from the least significant upward, and
                    // adds it to the running sum.
                    int num10 = (int)(num2 % num9 / num8);
                    num8 = num9;
                    num += num10;
                    --num7;
                }
                while (num7 > 0);
            }
            // num7 is the sum mod 10; a sum of 16 gives 6 and a check of 4, while a multiple of 10
            // gives 0 rather than 10.
            num7 = num - num / 10 * 10;
            if (num7 == 0)
            {
                return 0;
            }
            return 10 - num7;
        }

        /// <summary>
        /// Width of a pattern: its character count times m_MinimalBarWidth.
        /// </summary>
        private int GetBarPatternLength(string csPattern)
        {
            int num = 0;
            int startIndex = 0;
            int num2;
            if (0 < csPattern.Length)
            {
                do
                {
                    num2 = m_MinimalBarWidth + num;
                    ++startIndex;
                    num = num2;
                }
                while (startIndex < csPattern.Length);
            }
            return num;
        }

        /// <summary>
        /// Paints one module per character and moves m_StartX right by m_MinimalBarWidth after
        /// each, even when nothing is painted.
        /// </summary>
        private void DrawBarPattern(string csPattern)
        {
            int num = 0;
            if (0 < csPattern.Length)
            {
                do
                {
                    int val = m_MinimalBarWidth;
                    GraphicsStructure graphicsStructure;
                    Brush brush;
                    // 'b' paints a bar; any other character paints a space in the background
                    // brush.
                    if (csPattern[num] == 'b')
                    {
                        graphicsStructure = m_gs;
                        brush = graphicsStructure.foregroundBrush;
                    }
                    else
                    {
                        graphicsStructure = m_gs;
                        brush = graphicsStructure.backgroundBrush;
                    }
                    int num2 = m_BarHeight;
                    int num3 = num2;
                    int y = 0;
                    int num4 = m_extend;
                    if (num4 != 0)
                    {
                        // With extension on, the height gains a percentage of m_extendFullHeight;
                        // bar height 50, percent 20 and full height 100 give height 70 and y = 20.
                        num3 = m_extendCharHeightPercent * m_extendFullHeight / 100 + num2;
                        y = num3 - num2;
                    }
                    if (graphicsStructure != null)
                    {
                        // With vertical placement 0 the extra height goes upward from m_StartY;
                        // otherwise the bar grows downward from m_StartY.
                        if (num4 != 0 && 0 == graphicsStructure.verticalPlacement)
                        {
                            if (brush != null)
                            {
                                graphicsStructure.gx.FillRectangle(brush, m_StartX, m_StartY - y, val, num3);
                            }
                        }
                        else if (brush != null)
                        {
                            graphicsStructure.gx.FillRectangle(brush, m_StartX, m_StartY, val, num3);
                        }
                    }
                    m_StartX += val;
                    ++num;
                }
                while (num < csPattern.Length);
            }
        }

        /// <summary>
        /// Maps '0'..'9' to the digit's four bits, most significant first, with "bss" for 0 and
        /// "bbs" for 1; 8 = 1000 gives "bbs bss bss bss". Other values return null.
        /// </summary>
        private string RetrievePattern(sbyte c)
        {
            string result = default;
            switch (c - 48)
            {
                case 0:
                    result = "bssbssbssbss";
                    break;
                case 1:
                    result = "bssbssbssbbs";
                    break;
                case 2:
                    result = "bssbssbbsbss";
                    break;
                case 3:
                    result = "bssbssbbsbbs";
                    break;
                case 4:
                    result = "bssbbsbssbss";
                    break;
                case 5:
                    result = "bssbbsbssbbs";
                    break;
                case 6:
                    result = "bssbbsbbsbss";
                    break;
                case 7:
                    result = "bssbbsbbsbbs";
                    break;
                case 8:
                    result = "bbsbssbssbss";
                    break;
                case 9:
                    result = "bbsbssbssbbs";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Forwards to the base Dispose with the same flag; the class holds nothing of its own to
        /// release.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
