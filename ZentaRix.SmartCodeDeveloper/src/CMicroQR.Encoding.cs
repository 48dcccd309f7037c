using System;

namespace ZentaRix.SmartCodeDeveloper
{
	public partial class CMicroQR : CBarcode
	{
		private const string MicroAlphanumeric = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ $%*+-./:";

		/// <summary>
		/// Character-count widths of the numeric, alphanumeric, byte and Kanji modes in M1..M4; 0
		/// where the version lacks the mode.
		/// </summary>
		private static readonly int[][] MicroCountBits = { new int[] { 3, 4, 5, 6 }, new int[] { 0, 3, 4, 5 }, new int[] { 0, 0, 4, 5 }, new int[] { 0, 0, 3, 4 } };

		/// <summary>
		/// Returns 1 when any char but the last has a Shift_JIS lead byte (low byte 0x80-0x9F or
		/// 0xE0-0xFF), else 0.
		/// </summary>
		private int GotKanji(string input)
		{
			for (int pos = 0; pos + 1 < input.Length; pos++)
			{
				int lowByte = input[pos] & 0xFF;
				if ((lowByte >= 0x80 && lowByte <= 0x9F) || lowByte >= 0xE0)
				{
					return 1;
				}
			}
			return 0;
		}

		/// <summary>
		/// Fills m1str..m4str with the data codewords of the input for M1..M4 at the current error
		/// correction level, and the flags the size choice in Init reads.
		/// </summary>
		private void MultiMinimumSymbolEncoding(string input)
		{
			m_all_numeric = 1;
			m_all_alphanumeric = 1;
			foreach (char c in input)
			{
				int index = MicroAlphanumeric.IndexOf(c);
				if (index < 0 || index > 9)
				{
					m_all_numeric = 0;
				}
				if (index < 0)
				{
					m_all_alphanumeric = 0;
				}
			}
			int unused;
			m1str = MicroEncode(input, 1, out m1exceedlast4bits);
			m2str = MicroEncode(input, 2, out unused);
			m3str = MicroEncode(input, 3, out m3exceedlast4bits);
			m4str = MicroEncode(input, 4, out unused);
		}

		/// <summary>
		/// Encodes the input for version M1..M4 (1..4) in the sequence of mode segments that takes
		/// the fewest bits, adds the terminator and returns the data codewords one per char; the
		/// 4-bit last data codeword of M1 and M3 is the high half of its char. exceed is 1 when the
		/// data bits pass the version's capacity. "" when the version has no mode for the input.
		/// </summary>
		private string MicroEncode(string input, int version, out int exceed)
		{
			int length = input.Length;
			int[] cost = new int[length + 1];
			int[] start = new int[length + 1];
			int[] mode = new int[length + 1];
			for (int end = 1; end <= length; end++)
			{
				cost[end] = int.MaxValue;
				bool numeric = true, alphanumeric = true, kanji = true;
				for (int begin = end - 1; begin >= 0; begin--)
				{
					int index = MicroAlphanumeric.IndexOf(input[begin]);
					numeric &= index >= 0 && index <= 9;
					alphanumeric &= index >= 0;
					int count = end - begin;
					if (count % 2 == 0)
					{
						kanji &= KanjiValue(input, begin) >= 0;
					}
					bool[] fits = { numeric, alphanumeric, true, kanji && count % 2 == 0 };
					int[] dataBits = { count / 3 * 10 + ((count % 3 == 0) ? 0 : count % 3 * 3 + 1), count / 2 * 11 + count % 2 * 6, count * 8, count / 2 * 13 };
					for (int m = 0; m < 4; m++)
					{
						if (fits[m] && MicroCountBits[m][version - 1] > 0 && cost[begin] != int.MaxValue)
						{
							int bits = cost[begin] + version - 1 + MicroCountBits[m][version - 1] + dataBits[m];
							if (bits < cost[end])
							{
								cost[end] = bits;
								start[end] = begin;
								mode[end] = m;
							}
						}
					}
				}
			}
			exceed = 1;
			if (cost[length] == int.MaxValue)
			{
				return "";
			}
			string stream = "";
			for (int end = length; end > 0; end = start[end])
			{
				stream = MicroSegment(input.Substring(start[end], end - start[end]), mode[end], version) + stream;
			}
			MicroQRSymbolAttributes attributes = m_SymbolAttributesArray[39 + version][m_eclIndex];
			int capacity = (attributes.TotalCodewords - attributes.RSCodewords) * 8 - ((version % 2 == 1) ? 4 : 0);
			if (stream.Length <= capacity)
			{
				exceed = 0;
				// The terminator has 2 * version + 1 zero bits, cut short at the capacity.
				stream += new string('0', Math.Min(2 * version + 1, capacity - stream.Length));
			}
			stream = stream.PadRight((stream.Length + 7) / 8 * 8, '0');
			string words = "";
			for (int pos = 0; pos < stream.Length; pos += 8)
			{
				words += (char)Convert.ToInt32(stream.Substring(pos, 8), 2);
			}
			return words;
		}

		/// <summary>
		/// One segment: mode indicator (version - 1 bits), character count, data.
		/// </summary>
		private string MicroSegment(string data, int mode, int version)
		{
			string bits = MicroBits(mode, version - 1) + MicroBits((mode == 3) ? data.Length / 2 : data.Length, MicroCountBits[mode][version - 1]);
			int pos = 0;
			while (pos < data.Length)
			{
				if (mode == 0)
				{
					int count = Math.Min(3, data.Length - pos);
					bits += MicroBits(int.Parse(data.Substring(pos, count)), count * 3 + 1);
					pos += count;
				}
				else if (mode == 1)
				{
					int value = MicroAlphanumeric.IndexOf(data[pos]);
					if (pos + 1 < data.Length)
					{
						bits += MicroBits(value * 45 + MicroAlphanumeric.IndexOf(data[pos + 1]), 11);
						pos += 2;
					}
					else
					{
						bits += MicroBits(value, 6);
						pos++;
					}
				}
				else if (mode == 2)
				{
					bits += MicroBits(data[pos] & 0xFF, 8);
					pos++;
				}
				else
				{
					bits += MicroBits(KanjiValue(data, pos), 13);
					pos += 2;
				}
			}
			return bits;
		}

		/// <summary>
		/// The low width bits of value as '0'/'1', most significant first.
		/// </summary>
		private static string MicroBits(int value, int width)
		{
			string bits = Convert.ToString(value, 2).PadLeft(width, '0');
			return bits.Substring(bits.Length - width);
		}

		/// <summary>
		/// The 13-bit Kanji value of the Shift_JIS pair at pos, or -1 when it is no Kanji-mode
		/// character (0x8140-0x9FFC or 0xE040-0xEBBF).
		/// </summary>
		private static int KanjiValue(string input, int pos)
		{
			if (pos + 1 >= input.Length)
			{
				return -1;
			}
			int trail = input[pos + 1] & 0xFF;
			int value = ((input[pos] & 0xFF) << 8) | trail;
			if (trail < 0x40 || trail == 0x7F || trail > 0xFC)
			{
				return -1;
			}
			if (value >= 0x8140 && value <= 0x9FFC)
			{
				value -= 0x8140;
			}
			else if (value >= 0xE040 && value <= 0xEBBF)
			{
				value -= 0xC140;
			}
			else
			{
				return -1;
			}
			return (value >> 8) * 0xC0 + (value & 0xFF);
		}

		/// <summary>
		/// Reed-Solomon check codewords of the data codewords in input (one per char) over the
		/// GF(256) tables of CMicroQR.4.
		/// </summary>
		private string generateErrorCodeWords(string input, int numErrorCodewords)
		{
			int[] poly = (numErrorCodewords == 2) ? MicroQRp2 : (numErrorCodewords == 5) ? MicroQRp5 : (numErrorCodewords == 6) ? MicroQRp6 : (numErrorCodewords == 8) ? MicroQRp8 : (numErrorCodewords == 10) ? MicroQRp10 : MicroQRp14;
			int[] remainder = new int[numErrorCodewords];
			foreach (char c in input)
			{
				int factor = (c & 0xFF) ^ remainder[0];
				for (int i = 0; i < numErrorCodewords; i++)
				{
					int next = (i + 1 < numErrorCodewords) ? remainder[i + 1] : 0;
					remainder[i] = (factor == 0) ? next : next ^ MicroQRgfi[(MicroQRgflog[factor] + MicroQRgflog[poly[i]]) % 255];
				}
			}
			string words = "";
			foreach (int word in remainder)
			{
				words += (char)word;
			}
			return words;
		}

		/// <summary>
		/// Copies xarray to map and applies Micro QR mask 0..3 (the QR masks 1, 4, 6 and 7; row i,
		/// column j) to the data modules.
		/// </summary>
		private void SetupMap(int mask)
		{
			for (int i = 0; i < nrow; i++)
			{
				for (int j = 0; j < ncol; j++)
				{
					int cell = nrow * i + j;
					bool flip;
					if (mask == 0)
					{
						flip = i % 2 == 0;
					}
					else if (mask == 1)
					{
						flip = (i / 2 + j / 3) % 2 == 0;
					}
					else if (mask == 2)
					{
						flip = ((i * j) % 2 + (i * j) % 3) % 2 == 0;
					}
					else
					{
						flip = ((i + j) % 2 + (i * j) % 3) % 2 == 0;
					}
					// Data modules are 6/7 (light/dark) or 0/1 where no codeword reached.
					map[cell] = (flip && xarray[cell] <= 7) ? xarray[cell] ^ 1 : xarray[cell];
				}
			}
		}

		/// <summary>
		/// Returns the mask 0..3 whose evaluation is highest: with SUM1 and SUM2 the dark modules
		/// of the right column and of the bottom row (timing module left out), SUM1 &lt;= SUM2 ?
		/// SUM1 * 16 + SUM2 : SUM2 * 16 + SUM1. The lower mask wins a tie.
		/// </summary>
		private int MicroQRGetLowestPenalty()
		{
			int best = 0;
			int bestScore = -1;
			for (int mask = 0; mask < 4; mask++)
			{
				SetupMap(mask);
				int sum1 = 0;
				int sum2 = 0;
				for (int pos = 1; pos < nrow; pos++)
				{
					sum1 += SameColor(map[nrow * pos + ncol - 1], 9);
					sum2 += SameColor(map[nrow * (nrow - 1) + pos], 9);
				}
				int score = (sum1 <= sum2) ? sum1 * 16 + sum2 : sum2 * 16 + sum1;
				if (score > bestScore)
				{
					bestScore = score;
					best = mask;
				}
			}
			return best;
		}
	}
}
