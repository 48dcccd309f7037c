using System.Drawing;

namespace ZentaRix.SmartCodeDeveloper
{
    /// <summary>
    /// GS1 DataBar Omnidirectional (RSS-14) after ISO/IEC 24724, drawn in one of four layouts:
    /// 0 omnidirectional, 1 truncated, 2 stacked, 3 stacked omnidirectional. The data is a
    /// GTIN-14, optionally after "(01)": 13 digits, or 14 with the check digit. The symbol carries
    /// the 13 digits as one number and the text shows "(01)" and all 14.
    /// </summary>
    public class CRSS14 : CBarcode
    {
        protected int m_layout = 0;

        /// <summary>
        /// Highest first digit Verify accepts; DataBar Limited lowers it to '1'.
        /// </summary>
        protected char m_highestFirstDigit = '9';

        /// <summary>
        /// Character groups of the standard, one row each: first value of the group, odd modules,
        /// even modules, widest odd element, widest even element, and the divisor that splits the
        /// value into its odd and even parts (the even combinations for outer and Limited
        /// characters, the odd ones for inner characters).
        /// </summary>
        protected static readonly int[][] s_outerGroups = {
            new int[] { 0, 12, 4, 8, 1, 1 }, new int[] { 161, 10, 6, 6, 3, 10 },
            new int[] { 961, 8, 8, 4, 5, 34 }, new int[] { 2015, 6, 10, 3, 6, 70 },
            new int[] { 2715, 4, 12, 1, 8, 126 } };

        protected static readonly int[][] s_innerGroups = {
            new int[] { 0, 5, 10, 2, 7, 4 }, new int[] { 336, 7, 8, 4, 5, 20 },
            new int[] { 1036, 9, 6, 6, 3, 48 }, new int[] { 1516, 11, 4, 8, 1, 81 } };

        /// <summary>
        /// The nine finder patterns, space first as the left finder stands.
        /// </summary>
        private static readonly int[] s_finders = {
            3, 8, 2, 1, 1, 3, 5, 5, 1, 1, 3, 3, 7, 1, 1, 3, 1, 9, 1, 1, 2, 7, 4, 1, 1,
            2, 5, 6, 1, 1, 2, 3, 8, 1, 1, 1, 5, 7, 1, 1, 1, 3, 9, 1, 1 };

        public CRSS14()
        {
            m_defaultString = "00000000000000";
            m_BarcodeType = 23;
        }

        /// <summary>
        /// The base Init plus the layout: 0 omnidirectional, 1 truncated, 2 stacked, 3 stacked
        /// omnidirectional.
        /// </summary>
        public void Init(int drawBarCheckDigit, string csInputMessage, double dNarrowBar, double dFinalHeight, int nStartX, int nStartY, double dRatio, GraphicsStructure gs, int layout)
        {
            m_layout = layout;
            Init(drawBarCheckDigit, csInputMessage, dNarrowBar, dFinalHeight, nStartX, nStartY, dRatio, gs);
        }

        /// <summary>
        /// A leading "(01)" is dropped first. With strict == 1 the rest must be 13 or 14 digits
        /// (codes 2 and 1), digits only with a right check digit and an allowed first digit (code
        /// 4); m_defaultString is returned. Otherwise non-digits are dropped, short data is padded with leading
        /// zeros, long data cut to 13 digits, and the 14 digits with the right check digit are
        /// returned (m_defaultString for empty data or a first digit out of range).
        /// </summary>
        public override string Verify(string input, int strict)
        {
            string data = input.StartsWith("(01)") ? input.Substring(4) : input;
            if (strict == 1)
            {
                if (data.Length > 14)
                {
                    throw new CBarcodeException(1);
                }
                if (data.Length < 13)
                {
                    throw new CBarcodeException(2);
                }
                foreach (char c in data)
                {
                    if (c < '0' || c > '9')
                    {
                        throw new CBarcodeException(4);
                    }
                }
                if (data[0] > m_highestFirstDigit || (data.Length == 14 && data[13] - '0' != CheckDigit(data)))
                {
                    throw new CBarcodeException(4);
                }
                return m_defaultString;
            }
            string digits = "";
            foreach (char c in data)
            {
                if (c >= '0' && c <= '9')
                {
                    digits += c;
                }
            }
            if (digits.Length == 0)
            {
                return m_defaultString;
            }
            digits = digits.PadLeft(13, '0').Substring(0, 13);
            if (digits[0] > m_highestFirstDigit)
            {
                return m_defaultString;
            }
            return digits + CheckDigit(digits);
        }

        /// <summary>
        /// Mod 10 over the first 13 digits, weights 3 and 1 from the left (3 on the 13th).
        /// </summary>
        private static int CheckDigit(string digits)
        {
            int sum = 0;
            for (int i = 0; i < 13; i++)
            {
                sum += (digits[i] - '0') * (i % 2 == 0 ? 3 : 1);
            }
            return (10 - sum % 10) % 10;
        }

        protected internal override int GetCheckDigit()
        {
            return CheckDigit(Data());
        }

        /// <summary>
        /// "(01)" stands before the digits in the text.
        /// </summary>
        protected override string RetrieveStartStop(int indicator)
        {
            return indicator == 0 ? "(01)" : "";
        }

        /// <summary>
        /// The 13 digits the symbol carries, from the data as Verify corrects it.
        /// </summary>
        protected string Data()
        {
            return Verify(m_inputString, 0).Substring(0, 13);
        }

        /// <summary>
        /// Omnidirectional fills m_BarHeight, truncated keeps the standard's 13 modules within
        /// it (and the text follows the shorter bars). Stacked keeps the standard's 5:7 rows
        /// and stacked omnidirectional two equal rows; their separator rows are one module (the
        /// narrow bar) high.
        /// </summary>
        public override void DrawBarcode()
        {
            m_inputString = Data();
            m_displayString = m_inputString;
            int[] e = Elements();
            if (m_layout < 2)
            {
                if (m_layout == 1)
                    m_BarHeight = System.Math.Min(m_BarHeight, 13 * m_MinimalBarWidth);
                DrawRow(Modules(e, 0, 46, '0'), m_StartY, m_BarHeight);
                return;
            }
            // The top row holds characters 1 and 2 with the left finder, the bottom row
            // characters 4 and 3 with the right finder, each between guards of a bar and a space.
            string top = Modules(e, 0, 23, '0') + "10";
            string bottom = "10" + Modules(e, 23, 23, '1');
            int x = m_MinimalBarWidth;
            int y = m_StartY;
            if (m_layout == 2)
            {
                int topHeight = (m_BarHeight - x) * 5 / 12;
                // Where the rows agree the separator is their complement, elsewhere it
                // alternates from the left edge on; its first and last four modules are light.
                char[] s = new string('0', 50).ToCharArray();
                for (int i = 1; i < 46; i++)
                {
                    s[i] = top[i] == bottom[i] ? (top[i] == '1' ? '0' : '1') : (s[i - 1] == '1' ? '0' : '1');
                }
                s[1] = s[2] = s[3] = '0';
                DrawRow(top, y, topHeight);
                DrawRow(new string(s), y + topHeight, x);
                DrawRow(bottom, y + topHeight + x, m_BarHeight - topHeight - x);
                return;
            }
            int rowHeight = (m_BarHeight - 3 * x) / 2;
            char[] middle = new string('0', 50).ToCharArray();
            for (int i = 5; i < 46; i += 2)
            {
                middle[i] = '1';
            }
            DrawRow(top, y, rowHeight);
            DrawRow(Separator(top, 18), y + rowHeight, x);
            DrawRow(new string(middle), y + rowHeight + x, x);
            string lower = Separator(bottom, 17);
            if (e[33] == 9 && e[35] == 3)
            {
                // Under the right finder of value 3 the dark module under its narrow space
                // moves one module right, under the bar that follows.
                lower = lower.Substring(0, 28) + "01" + lower.Substring(30);
            }
            DrawRow(lower, y + rowHeight + 2 * x, x);
            DrawRow(bottom, y + rowHeight + 3 * x, m_BarHeight - rowHeight - 3 * x);
        }

        /// <summary>
        /// The separator next to a stacked omnidirectional row: the complement of the row from
        /// module 4 to 45, except that over the light runs of the finder (15 modules from
        /// finder) dark and light alternate, dark first.
        /// </summary>
        private static string Separator(string row, int finder)
        {
            char[] s = new string('0', 50).ToCharArray();
            for (int i = 4; i < 46; i++)
            {
                if (row[i] == '0')
                {
                    s[i] = i > finder && i < finder + 15 && row[i - 1] == '0' && s[i - 1] == '1' ? '0' : '1';
                }
            }
            return new string(s);
        }

        /// <summary>
        /// The 46 elements of the one-row symbol, space first: guard, character 1, left finder,
        /// character 2 reversed, character 4, right finder reversed, character 3 reversed, guard.
        /// </summary>
        private int[] Elements()
        {
            long value = long.Parse(m_inputString);
            int left = (int)(value / 4537077);
            int right = (int)(value % 4537077);
            int[][] c = {
                Character(left / 1597, s_outerGroups, 4, false), Character(left % 1597, s_innerGroups, 4, true),
                Character(right / 1597, s_outerGroups, 4, false), Character(right % 1597, s_innerGroups, 4, true) };
            // Weights 3^n mod 79 run through the characters 1 to 4 in their own element order.
            int sum = 0;
            int weight = 1;
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    sum += weight * c[i][j];
                    weight = weight * 3 % 79;
                }
            }
            // The finder pairs (0, 8) and (8, 0) are not used.
            int check = sum % 79;
            if (check >= 8)
            {
                check++;
            }
            if (check >= 72)
            {
                check++;
            }
            int[] e = new int[46];
            e[0] = e[1] = e[44] = e[45] = 1;
            for (int j = 0; j < 8; j++)
            {
                e[2 + j] = c[0][j];
                e[15 + j] = c[1][7 - j];
                e[23 + j] = c[3][j];
                e[36 + j] = c[2][7 - j];
            }
            for (int j = 0; j < 5; j++)
            {
                e[10 + j] = s_finders[check / 9 * 5 + j];
                e[31 + j] = s_finders[check % 9 * 5 + 4 - j];
            }
            return e;
        }

        /// <summary>
        /// The widths of one character, odd and even elements interleaved with the odd first.
        /// Outer (and Limited) characters divide the value into odd / even, inner ones into
        /// odd % even; the odd elements of outer characters and the even ones of inner
        /// characters need no narrow element.
        /// </summary>
        protected static int[] Character(int value, int[][] groups, int elements, bool inner)
        {
            int g = groups.Length - 1;
            while (value < groups[g][0])
            {
                g--;
            }
            int[] t = groups[g];
            int v = value - t[0];
            int[] odd = Widths(inner ? v % t[5] : v / t[5], t[1], elements, t[3], !inner);
            int[] even = Widths(inner ? v / t[5] : v % t[5], t[2], elements, t[4], inner);
            int[] w = new int[2 * elements];
            for (int i = 0; i < elements; i++)
            {
                w[2 * i] = odd[i];
                w[2 * i + 1] = even[i];
            }
            return w;
        }

        /// <summary>
        /// The standard's subset width routine: the widths of the val-th combination of elements
        /// summing to n modules, none wider than maxWidth and, unless noNarrow, at least one of
        /// width 1.
        /// </summary>
        protected static int[] Widths(int val, int n, int elements, int maxWidth, bool noNarrow)
        {
            int[] widths = new int[elements];
            int narrowMask = 0;
            int bar;
            for (bar = 0; bar < elements - 1; bar++)
            {
                int elmWidth = 1;
                int subVal;
                narrowMask |= 1 << bar;
                while (true)
                {
                    subVal = Combins(n - elmWidth - 1, elements - bar - 2);
                    if (!noNarrow && narrowMask == 0 && n - elmWidth - (elements - bar - 1) >= elements - bar - 1)
                    {
                        subVal -= Combins(n - elmWidth - (elements - bar), elements - bar - 2);
                    }
                    if (elements - bar - 1 > 1)
                    {
                        int lessVal = 0;
                        for (int mxw = n - elmWidth - (elements - bar - 2); mxw > maxWidth; mxw--)
                        {
                            lessVal += Combins(n - elmWidth - mxw - 1, elements - bar - 3);
                        }
                        subVal -= lessVal * (elements - 1 - bar);
                    }
                    else if (n - elmWidth > maxWidth)
                    {
                        subVal--;
                    }
                    val -= subVal;
                    if (val < 0)
                    {
                        break;
                    }
                    elmWidth++;
                    narrowMask &= ~(1 << bar);
                }
                val += subVal;
                n -= elmWidth;
                widths[bar] = elmWidth;
            }
            widths[bar] = n;
            return widths;
        }

        private static int Combins(int n, int r)
        {
            int minDenom = n - r > r ? r : n - r;
            int maxDenom = n - r > r ? n - r : r;
            int val = 1;
            int j = 1;
            for (int i = n; i > maxDenom; i--)
            {
                val *= i;
                if (j <= minDenom)
                {
                    val /= j;
                    j++;
                }
            }
            for (; j <= minDenom; j++)
            {
                val /= j;
            }
            return val;
        }

        /// <summary>
        /// Expands count elements from first into modules, '1' dark and '0' light, the first
        /// element of colour firstColour.
        /// </summary>
        protected static string Modules(int[] elements, int first, int count, char firstColour)
        {
            string s = "";
            char c = firstColour;
            for (int i = first; i < first + count; i++)
            {
                s += new string(c, elements[i]);
                c = c == '1' ? '0' : '1';
            }
            return s;
        }

        /// <summary>
        /// Paints a row of modules from m_StartX: runs of dark modules with the foreground brush,
        /// runs of light ones with the background brush.
        /// </summary>
        protected void DrawRow(string modules, int y, int height)
        {
            int start = 0;
            for (int i = 1; i <= modules.Length; i++)
            {
                if (i == modules.Length || modules[i] != modules[start])
                {
                    Brush brush = modules[start] == '1' ? m_gs.foregroundBrush : m_gs.backgroundBrush;
                    if (brush != null)
                    {
                        m_gs.gx.FillRectangle(brush, m_StartX + start * m_MinimalBarWidth, y, (i - start) * m_MinimalBarWidth, height);
                    }
                    start = i;
                }
            }
        }

        public override int GetBarcodeLength()
        {
            return (m_layout < 2 ? 96 : 50) * m_MinimalBarWidth;
        }
    }
}
