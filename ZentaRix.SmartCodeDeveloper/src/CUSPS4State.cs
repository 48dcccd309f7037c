namespace ZentaRix.SmartCodeDeveloper
{
	/// <summary>
	/// USPS Intelligent Mail barcode (USPS-B-3200): a 20-digit tracking code followed by a routing
	/// code of 0, 5, 9 or 11 digits, drawn as 65 four-state bars. Each bar is one narrow bar wide
	/// and the bars stand 2.25 narrow bars apart (22 bars per inch at a 0.020 inch bar), so the
	/// symbol is 145 narrow bars long.
	/// </summary>
	public class CUSPS4State : CBarcode
	{
		private static readonly int[] m_Table5of13 = BuildTable(5, 1287);

		private static readonly int[] m_Table2of13 = BuildTable(2, 78);

		// The bar-to-character mapping table of the specification: for bar n, the character
		// (A to J) and bit that give its descender, then those that give its ascender.
		private const string m_DescenderChar = "HBJFIACEGDFIJHDAGBHEGIJCFBHFEDIHGACFEJDABGICAEFJGHFCGDIFBJIHEACGD";

		private static readonly int[] m_DescenderBit = { 2, 10, 12, 5, 9, 1, 5, 4, 3, 9, 11, 5, 10, 1, 6, 3, 4, 1, 10, 0, 2, 11, 8, 6, 1, 12, 3, 8, 6, 4, 4, 11, 0, 6, 1, 9, 11, 5, 3, 7, 3, 10, 7, 11, 8, 2, 10, 3, 5, 8, 0, 3, 12, 11, 8, 4, 5, 1, 3, 0, 7, 12, 9, 8, 10 };

		private const string m_AscenderChar = "EACGDFBJIHBCAGEICJFDABDHEGIJCAFBJEDIGHBCEDJFHIDACBEAJBHACEGDHBJFI";

		private static readonly int[] m_AscenderBit = { 3, 0, 8, 11, 1, 12, 8, 11, 10, 6, 4, 12, 2, 7, 9, 6, 7, 9, 2, 8, 4, 0, 12, 7, 10, 9, 0, 7, 10, 5, 7, 9, 6, 8, 2, 12, 1, 4, 2, 0, 1, 5, 4, 6, 12, 1, 0, 9, 4, 7, 5, 10, 2, 6, 9, 11, 2, 12, 6, 7, 5, 11, 0, 3, 2 };

		public CUSPS4State()
		{
			m_BarcodeType = 30;
			m_defaultString = "00000000000000000000";
		}

		/// <summary>
		/// With strict == 1 a non-digit or a second digit over 4 throws 4, and a length other than
		/// 20, 25, 29 or 31 throws 1 over 31, 2 under 20 and 3 (wrong length) in between; valid
		/// data returns m_defaultString. Otherwise non-digits are dropped, short data is padded with zeros to
		/// 20, longer data is cut to the longest valid length it reaches, a second digit over 4
		/// becomes 0, and the result is returned (m_defaultString when no digit is left).
		/// </summary>
		public override string Verify(string input, int strict)
		{
			if (strict == 1)
			{
				foreach (char c in input)
				{
					if (c < '0' || c > '9')
					{
						throw new CBarcodeException(CBarcodeException.BarcodeError.INVALID_TO_ENCODE_CHARACTER);
					}
				}
				if (input.Length > 31)
				{
					throw new CBarcodeException(CBarcodeException.ERRORS.INPUT_TOO_LONG);
				}
				if (input.Length < 20)
				{
					throw new CBarcodeException(CBarcodeException.ERRORS.INPUT_TOO_SHORT);
				}
				if (input.Length != 20 && input.Length != 25 && input.Length != 29 && input.Length != 31)
				{
					throw new CBarcodeException(3);
				}
				if (input[1] > '4')
				{
					throw new CBarcodeException(CBarcodeException.ERRORS.INPUT_INCONSISTENT_WITH_BARCODE_TYPE);
				}
				return m_defaultString;
			}
			string digits = "";
			foreach (char c in input)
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
			digits = digits.PadRight(20, '0');
			int length = digits.Length >= 31 ? 31 : digits.Length >= 29 ? 29 : digits.Length >= 25 ? 25 : 20;
			digits = digits.Substring(0, length);
			if (digits[1] > '4')
			{
				digits = digits.Substring(0, 1) + "0" + digits.Substring(2);
			}
			return digits;
		}

		/// <summary>
		/// The 65 bars of the (corrected) data, left to right: F full, A ascender, D descender,
		/// T tracker only.
		/// </summary>
		public string RetrieveBars()
		{
			string data = Verify(m_inputString, 0);
			string routing = data.Substring(20);
			// Binary conversion: the routing code as 0, n+1, n+100001 or n+1000100001, then the
			// tracking code digit by digit (its second digit in base 5), into 13 bytes.
			long start = routing.Length == 0 ? 0 : long.Parse(routing) + 1;
			if (routing.Length >= 9)
			{
				start += 100000;
			}
			if (routing.Length == 11)
			{
				start += 1000000000;
			}
			int[] value = new int[13];
			for (int i = 12; i >= 0; i--)
			{
				value[i] = (int)(start & 0xFF);
				start >>= 8;
			}
			for (int i = 0; i < 20; i++)
			{
				MultiplyAdd(value, i == 1 ? 5 : 10, data[i] - '0');
			}
			int fcs = FrameCheckSequence(value);
			int[] codewords = new int[10];
			codewords[9] = Divide(value, 636) * 2;
			for (int i = 8; i > 0; i--)
			{
				codewords[i] = Divide(value, 1365);
			}
			codewords[0] = Divide(value, 1365) + ((fcs & 0x400) != 0 ? 659 : 0);
			int[] characters = new int[10];
			for (int i = 0; i < 10; i++)
			{
				characters[i] = codewords[i] < 1287 ? m_Table5of13[codewords[i]] : m_Table2of13[codewords[i] - 1287];
				if ((fcs >> i & 1) != 0)
				{
					characters[i] ^= 0x1FFF;
				}
			}
			string bars = "";
			for (int i = 0; i < 65; i++)
			{
				int descender = characters[m_DescenderChar[i] - 'A'] >> m_DescenderBit[i] & 1;
				int ascender = characters[m_AscenderChar[i] - 'A'] >> m_AscenderBit[i] & 1;
				bars += "TDAF"[descender + 2 * ascender];
			}
			return bars;
		}

		/// <summary>
		/// The full bar is gs.IntelligenMailHeight inches of gs.dpi units, at most the height the
		/// caller gave (which it also takes when the inches or dpi are unset), and becomes the bar
		/// height the text is placed against. The tracker is its middle third; ascenders reach
		/// from the tracker to the top, descenders to the bottom.
		/// </summary>
		public override void DrawBarcode()
		{
			string bars = RetrieveBars();
			int full = RoundValue(m_gs.IntelligenMailHeight * m_gs.dpi);
			if (full <= 0 || full > m_BarHeight)
			{
				full = m_BarHeight;
			}
			m_BarHeight = full;
			int tracker = RoundValue(full / 3.0);
			int trackerTop = m_StartY + (full - tracker) / 2;
			for (int i = 0; i < 65; i++)
			{
				int top = bars[i] == 'F' || bars[i] == 'A' ? m_StartY : trackerTop;
				int bottom = bars[i] == 'F' || bars[i] == 'D' ? m_StartY + full : trackerTop + tracker;
				m_gs.gx.FillRectangle(m_gs.foregroundBrush, m_StartX + i * 9 * m_MinimalBarWidth / 4, top, m_MinimalBarWidth, bottom - top);
			}
		}

		public override int GetBarcodeLength()
		{
			return 145 * m_MinimalBarWidth;
		}

		/// <summary>
		/// The N-of-13 character table as the specification builds it: each 13-bit value with
		/// bitsOn bits set is paired with its bit reversal at the front of the table, and the
		/// symmetric values fill it from the back.
		/// </summary>
		private static int[] BuildTable(int bitsOn, int length)
		{
			int[] table = new int[length];
			int lower = 0;
			int upper = length - 1;
			for (int count = 0; count < 8192; count++)
			{
				int reverse = 0;
				int ones = 0;
				for (int bit = 0; bit < 13; bit++)
				{
					if ((count >> bit & 1) != 0)
					{
						ones++;
						reverse |= 1 << (12 - bit);
					}
				}
				if (ones != bitsOn || reverse < count)
				{
					continue;
				}
				if (reverse == count)
				{
					table[upper--] = count;
				}
				else
				{
					table[lower++] = count;
					table[lower++] = reverse;
				}
			}
			return table;
		}

		private static void MultiplyAdd(int[] value, int multiplier, int addend)
		{
			int carry = addend;
			for (int i = 12; i >= 0; i--)
			{
				carry += value[i] * multiplier;
				value[i] = carry & 0xFF;
				carry >>= 8;
			}
		}

		/// <summary>
		/// Divides the 13-byte value in place and returns the remainder.
		/// </summary>
		private static int Divide(int[] value, int divisor)
		{
			int remainder = 0;
			for (int i = 0; i < 13; i++)
			{
				remainder = remainder << 8 | value[i];
				value[i] = remainder / divisor;
				remainder %= divisor;
			}
			return remainder;
		}

		/// <summary>
		/// The 11-bit CRC (generator 0x0F35, preset 0x7FF) over the 102 low bits of the value,
		/// most significant first.
		/// </summary>
		private static int FrameCheckSequence(int[] value)
		{
			int fcs = 0x7FF;
			for (int bit = 2; bit < 104; bit++)
			{
				int data = value[bit / 8] >> (7 - bit % 8) & 1;
				fcs = ((fcs >> 10 ^ data) != 0 ? fcs << 1 ^ 0x0F35 : fcs << 1) & 0x7FF;
			}
			return fcs;
		}
	}
}
