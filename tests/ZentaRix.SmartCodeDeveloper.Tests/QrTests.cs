/*
 * Draws QR and Micro QR symbols through CQR and CMicroQR. QR symbols are read back with ZXing at
 * each error-correction level, mask, mode mix and byte conversion. Micro QR symbols are sampled
 * module by module into a matrix and checked here against the layout, format information, mask
 * choice, Reed-Solomon check words and bit stream. Text is first converted with
 * Module.ConvertToShiftJIS, and the conversion setting on the GraphicsStructure decides which
 * bytes end up in byte segments.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using ZXing;
using Xunit;

namespace ZentaRix.SmartCodeDeveloper.Tests
{
	public class QrTests
	{
		// Modules are 45 twips = 3 pixels, drawn from 300 twips = 20 pixels.
		static Bitmap DrawQr(string data, sbyte ecl, int mask, int conversion, int draws = 1)
		{
			Bitmap bitmap = Draw.NewBitmap(420, 420, out GraphicsStructure gs);
			gs.QREncodingConversion = conversion;
			CQR qr = new CQR();
			// The error level is passed as its letter's character code, and mask 8 lets the
			// encoder pick the mask, as the Micro QR rule check at the end shows.
			qr.Init(1, data, 45, 1500, 300, 300, 1, gs, 0, ecl, mask);
			// Calling Execute more than once must draw the same symbol again.
			for (int i = 0; i < draws; i++)
				qr.Execute();
			return bitmap;
		}

		[Theory]
		[InlineData('L')]
		[InlineData('M')]
		[InlineData('Q')]
		[InlineData('H')]
		public void QrReadsBackAtEachErrorCorrectionLevel(char ecl)
		{
			Result result = Draw.Read(DrawQr("QR Code at every level 0123456789", (sbyte)ecl, 8, 0), BarcodeFormat.QR_CODE);
			Assert.Equal("QR Code at every level 0123456789", result?.Text);
			Assert.Equal(ecl.ToString(), result.ResultMetadata[ResultMetadataType.ERROR_CORRECTION_LEVEL].ToString());
		}

		const string Fox = "The quick brown fox jumps over the lazy dog 0123456789 ";

		// Shift_JIS conversion and the full mode optimiser: numeric, alphanumeric, byte and Kanji
		// segments, alone and mixed, under each of the eight masks; the last needs version 10+ with
		// two block groups.
		[Theory]
		[InlineData(0, "01234567890123456789")]
		[InlineData(1, "HELLO WORLD $%*+-./:")]
		[InlineData(2, "byte mode, lower case!")]
		[InlineData(3, "漢字のテキスト")]
		[InlineData(4, "漢字 and ASCII 1234567 ｶﾅ")]
		[InlineData(5, "abc 123456789012 XYZ ABCDEFGHIJKLMN")]
		[InlineData(6, "日本語のテキストを読み取る。QR コードは漢字モードで符号化します。0123456789012345678901234567890123456789")]
		[InlineData(7, Fox + Fox + Fox + Fox + Fox)]
		public void QrReadsBackEachMaskAndMode(int mask, string text)
		{
			Result result = Draw.Read(DrawQr(Module.ConvertToShiftJIS(text, 0), (sbyte)'M', mask, 0), BarcodeFormat.QR_CODE);
			Assert.Equal(text, result?.Text);
		}

		// The control's QREncoding n: data = Module.ConvertToShiftJIS(text, mode), gs.QREncodingConversion = n.
		[Theory]
		[InlineData(0, 0)]
		[InlineData(1, 1)]
		[InlineData(2, 1)]
		[InlineData(3, 2)]
		public void QrEncodingsCarryTheBytesTheirNamesSay(int qrEncoding, int conversionMode)
		{
			string text = "Café ｶﾅ";
			byte[] utf8 = Encoding.UTF8.GetBytes(text);
			// The array is indexed by the conversion setting: 0 is Shift_JIS (code page 932), 1 is
			// UTF-8, 2 is UTF-8 behind the bytes EF BB BF, and 3 is each character cast to a byte.
			byte[][] expected = { Encoding.GetEncoding(932).GetBytes(text), utf8, new byte[] { 0xEF, 0xBB, 0xBF }.Concat(utf8).ToArray(), text.Select(c => (byte)c).ToArray() };
			Result result = Draw.Read(DrawQr(Module.ConvertToShiftJIS(text, conversionMode), (sbyte)'L', 8, qrEncoding), BarcodeFormat.QR_CODE);
			// Single() also requires the whole text to land in one byte segment.
			IList<byte[]> segments = (IList<byte[]>)result.ResultMetadata[ResultMetadataType.BYTE_SEGMENTS];
			Assert.Equal(expected[qrEncoding], segments.Single());
			// Verify(int) converts UTF_8_With_BOM with mode 3: the same bytes.
			Assert.Equal(expected[2], Module.ConvertToShiftJIS(text, 3).Select(c => (byte)c));
		}

		[Fact]
		public void QrAndMicroQrDrawnAgainGiveTheSameSymbol()
		{
			Assert.Equal("Drawn again", Draw.Read(DrawQr("Drawn again", (sbyte)'M', 8, 0, 2), BarcodeFormat.QR_CODE)?.Text);
			// The module matrices from one and from two drawings are compared element by element.
			Assert.Equal(DrawMicro("12345", 'L', 8), DrawMicro("12345", 'L', 8, 2));
		}

		[Fact]
		public void DataOverCapacitySetsLengthExceeded()
		{
			Draw.NewBitmap(10, 10, out GraphicsStructure gs);
			CQR qr = new CQR();
			// Init alone fixes the size, and with a module width of 1 the length is the module
			// count: 7089 digits fit in 177 modules, but 2954 bytes do not.
			qr.Init(1, new string('7', 7089), 1, 1, 0, 0, 1, gs, 0, (sbyte)'L', 8);
			Assert.Equal(new[] { 0, 177 }, new[] { qr.LengthExceeded(), qr.GetBarcodeLength() });
			qr.Init(1, new string('a', 2954), 1, 1, 0, 0, 1, gs, 0, (sbyte)'L', 8);
			Assert.Equal(new[] { 1, 0 }, new[] { qr.LengthExceeded(), qr.GetBarcodeLength() });
			// A ninth argument of 1 limits the symbol to 21 modules, which hold 17 bytes but not
			// 18.
			qr.Init(1, new string('a', 18), 1, 1, 0, 0, 1, gs, 1, (sbyte)'L', 8);
			Assert.Equal(new[] { 1, 0 }, new[] { qr.LengthExceeded(), qr.GetBarcodeLength() });
			qr.Init(1, new string('a', 17), 1, 1, 0, 0, 1, gs, 1, (sbyte)'L', 8);
			Assert.Equal(new[] { 0, 21 }, new[] { qr.LengthExceeded(), qr.GetBarcodeLength() });
			CMicroQR micro = new CMicroQR();
			// 35 digits fill a 17-module Micro QR. 22 letters overflow, and a later Init of that
			// object with 35 digits fits again, so a flag does not survive a new Init.
			micro.Init(1, new string('9', 35), 1, 1, 0, 0, 1, gs, 0, (sbyte)'L', 8);
			Assert.Equal(new[] { 0, 17 }, new[] { micro.LengthExceeded(), micro.GetBarcodeLength() });
			micro = new CMicroQR();
			micro.Init(1, new string('A', 22), 1, 1, 0, 0, 1, gs, 0, (sbyte)'L', 8);
			Assert.Equal(new[] { 1, 0 }, new[] { micro.LengthExceeded(), micro.GetBarcodeLength() });
			micro.Init(1, new string('9', 35), 1, 1, 0, 0, 1, gs, 0, (sbyte)'L', 8);
			Assert.Equal(new[] { 0, 17 }, new[] { micro.LengthExceeded(), micro.GetBarcodeLength() });
			// With 41 as the ninth argument, even 20 digits are flagged.
			micro.Init(1, new string('9', 20), 1, 1, 0, 0, 1, gs, 41, (sbyte)'L', 8);
			Assert.Equal(new[] { 1, 0 }, new[] { micro.LengthExceeded(), micro.GetBarcodeLength() });
		}

		// ---- Micro QR, read from the bitmap and checked against ISO/IEC 18004 ----

		static readonly int[] DataWords = { 3, 5, 4, 11, 9, 16, 14, 10 }, EcWords = { 2, 5, 6, 6, 8, 8, 10, 14 };
		/// <summary>
		/// These are the character count bits by mode (numeric, alphanumeric, byte, Kanji) and by
		/// Micro QR version; 0 marks a mode that the version lacks.
		/// </summary>
		static readonly int[,] CountBits = { { 3, 4, 5, 6 }, { 0, 3, 4, 5 }, { 0, 0, 4, 5 }, { 0, 0, 3, 4 } };
		const string Alphanumeric = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ $%*+-./:";

		/// <summary>
		/// Micro QR data masks, with i the row and j the column; any mask above 2 falls through to
		/// the last formula.
		/// </summary>
		static bool MaskBit(int mask, int i, int j)
		{
			switch (mask)
			{
				case 0: return i % 2 == 0;
				case 1: return (i / 2 + j / 3) % 2 == 0;
				case 2: return ((i * j) % 2 + (i * j) % 3) % 2 == 0;
				default: return ((i + j) % 2 + (i * j) % 3) % 2 == 0;
			}
		}

		/// <summary>
		/// The symbol is drawn from 150 twips (10 pixels) with 3-pixel modules, so module (i, j) is
		/// sampled at its centre pixel, 11 + 3j, 11 + 3i.
		/// </summary>
		static bool[,] DrawMicro(string data, char ecl, int mask, int draws = 1)
		{
			Bitmap bitmap = Draw.NewBitmap(80, 80, out GraphicsStructure gs);
			CMicroQR micro = new CMicroQR();
			micro.Init(1, data, 45, 1500, 150, 150, 1, gs, 0, (sbyte)ecl, mask);
			for (int i = 0; i < draws; i++)
				micro.Execute();
			int n = micro.GetBarcodeLength() / 45;
			bool[,] m = new bool[n, n];
			for (int i = 0; i < n; i++)
				for (int j = 0; j < n; j++)
					m[i, j] = bitmap.GetPixel(11 + 3 * j, 11 + 3 * i).R < 128;
			return m;
		}

		/// <summary>
		/// Checks finder, separator, timing, format information (BCH, mask 0x4445), the mask choice
		/// and the Reed-Solomon codewords, and returns symbol number, mask and the codewords.
		/// </summary>
		static int[] ReadMicro(bool[,] m, out int symbol, out int mask, out bool bestMask)
		{
			// A Micro QR symbol is 2 × version + 9 modules wide, so M2 is 13.
			int n = m.GetLength(0), version = (n - 9) / 2;
			// The 7×7 finder is dark except for the ring at distance 2 from its centre, and row
			// and column 7 form the light separator.
			for (int i = 0; i < 8; i++)
				for (int j = 0; j < 8; j++)
				{
					int ring = Math.Max(Math.Abs(i - 3), Math.Abs(j - 3));
					Assert.Equal(i < 7 && j < 7 && ring != 2, m[i, j]);
				}
			// The timing modules along row 0 and column 0, from index 8 on, are dark at even
			// positions.
			for (int k = 8; k < n; k++)
				Assert.True(m[0, k] == (k % 2 == 0) && m[k, 0] == (k % 2 == 0), "timing");
			int format = 0;
			// Fifteen format bits are read, most significant first: row 8 columns 1 to 8, then
			// column 8 rows 7 to 1.
			for (int k = 1; k <= 15; k++)
				format = format * 2 + ((k <= 8 ? m[8, k] : m[16 - k, 8]) ? 1 : 0);
			format ^= 0x4445;
			int check = format;
			// Dividing by the BCH generator 0x537 must leave a remainder of 0.
			for (int bit = 14; bit >= 10; bit--)
				if ((check >> bit & 1) == 1)
					check ^= 0x537 << (bit - 10);
			Assert.Equal(0, check);
			// The top three bits are the symbol number and the next two the mask.
			symbol = format >> 12;
			mask = format >> 10 & 3;
			// Symbol numbers 0 to 7 map to versions M1, M2, M2, M3, M3, M4, M4, M4.
			Assert.Equal(version, new[] { 1, 2, 2, 3, 3, 4, 4, 4 }[symbol]);
			// Placement order: two-column strips from the right, up then down, skipping function modules.
			List<int[]> cells = new List<int[]>();
			for (int right = n - 1, up = 1; right > 0; right -= 2, up ^= 1)
				for (int step = 0; step < n; step++)
					for (int dx = 0; dx < 2; dx++)
					{
						int i = up == 1 ? n - 1 - step : step, j = right - dx;
						// Row 0, column 0 and the 9×9 corner that holds the finder, separator and
						// format bits carry no data.
						if (i > 0 && j > 0 && (i > 8 || j > 8))
							cells.Add(new[] { i, j });
					}
			bool[] bits = cells.Select(c => m[c[0], c[1]] ^ MaskBit(format >> 10 & 3, c[0], c[1])).ToArray();
			int[] scores = new int[4];
			// Each candidate mask is scored by re-masking the right column and the bottom row. The
			// score is the dark count of the lighter edge times 16, plus that of the darker edge.
			// The highest score should belong to the mask used, with ties going to the lower
			// number.
			for (int candidate = 0; candidate < 4; candidate++)
			{
				int sum1 = 0, sum2 = 0;
				for (int k = 1; k < n; k++)
				{
					sum1 += m[k, n - 1] ^ MaskBit(mask, k, n - 1) ^ MaskBit(candidate, k, n - 1) ? 1 : 0;
					sum2 += m[n - 1, k] ^ MaskBit(mask, n - 1, k) ^ MaskBit(candidate, n - 1, k) ? 1 : 0;
				}
				scores[candidate] = sum1 <= sum2 ? sum1 * 16 + sum2 : sum2 * 16 + sum1;
			}
			bestMask = Array.IndexOf(scores, scores.Max()) == mask;
			int total = DataWords[symbol] + EcWords[symbol], pos = 0;
			int[] words = new int[total];
			for (int w = 0; w < total; w++)
			{
				// In M1 and M3 the last data codeword has only 4 bits; they fill its high half and
				// the low half stays 0.
				int width = (version % 2 == 1 && w == DataWords[symbol] - 1) ? 4 : 8;
				for (int b = 0; b < 8; b++)
					words[w] = words[w] * 2 + (b < width && bits[pos++] ? 1 : 0);
			}
			// Every data cell must be used up by the codewords.
			Assert.Equal(bits.Length, pos);
			int[] exp = new int[255], log = new int[256];
			// These are the GF(256) exponent and log tables for the polynomial 0x11D.
			for (int k = 0, x = 1; k < 255; k++, x = (x << 1) ^ (x >= 128 ? 0x11D : 0))
			{
				exp[k] = x;
				log[x] = k;
			}
			for (int k = 0; k < EcWords[symbol]; k++)
			{
				// Horner's rule evaluates the codeword polynomial at α^k, and correct check words
				// make it 0 for each k below the check word count.
				int syndrome = 0;
				foreach (int word in words)
					syndrome = (syndrome == 0 ? 0 : exp[(log[syndrome] + k) % 255]) ^ word;
				Assert.Equal(0, syndrome);
			}
			return words;
		}

		/// <summary>
		/// Parses the data codewords back into the bytes they carry (Kanji as Shift_JIS pairs) and
		/// checks the padding after them.
		/// </summary>
		static string DecodeMicro(int[] words, int symbol)
		{
			int version = new[] { 1, 2, 2, 3, 3, 4, 4, 4 }[symbol];
			string bits = string.Concat(words.Take(DataWords[symbol]).Select(w => Convert.ToString(w, 2).PadLeft(8, '0')));
			// Dropping the last 4 bits removes the empty low half of an M1 or M3 final codeword.
			if (version % 2 == 1)
				bits = bits.Substring(0, bits.Length - 4);
			int pos = 0;
			// The leading 0 lets a width of 0 read as 0, which is how M1, with no mode bits, gets
			// numeric mode.
			Func<int, int> read = width => { int v = Convert.ToInt32("0" + bits.Substring(pos, width), 2); pos += width; return v; };
			StringBuilder text = new StringBuilder();
			// Segments go on while a full terminator length remains (3, 5, 7 or 9 bits for M1 to
			// M4) and is not all zeros.
			while (bits.Length - pos >= 2 * version + 1 && bits.Substring(pos, 2 * version + 1).Contains('1'))
			{
				int mode = read(version - 1), count = read(CountBits[mode, version - 1]);
				for (int k = 0; k < count; k += mode == 0 ? 3 : mode == 1 ? 2 : 1)
				{
					if (mode == 0)
						text.Append(read(Math.Min(3, count - k) * 3 + 1).ToString().PadLeft(Math.Min(3, count - k), '0'));
					else if (mode == 1)
					{
						// A pair of characters is 45 × first + second in 11 bits; a last single
						// character has 6 bits and is multiplied by 45, so the same split yields
						// it.
						int v = k + 1 < count ? read(11) : read(6) * 45;
						text.Append(Alphanumeric[v / 45]).Append(k + 1 < count ? Alphanumeric[v % 45].ToString() : "");
					}
					else if (mode == 2)
						text.Append((char)read(8));
					else
					{
						int v = read(13);
						// This turns the Kanji value back into Shift_JIS: 0xC0 per high step, plus
						// 0x8140 below 0x1F00 and 0xC140 from there on; a value of 0 gives 0x8140.
						v = (v / 0xC0 << 8 | v % 0xC0) + (v < 0x1F00 ? 0x8140 : 0xC140);
						text.Append((char)(v >> 8)).Append((char)(v & 0xFF));
					}
				}
			}
			// Terminator, zeros to the codeword boundary, pads 11101100 / 00010001, a last 4-bit pad 0000.
			string tail = new string('0', Math.Min(bits.Length, (pos + 2 * version + 8) / 8 * 8) - pos);
			for (int k = 0; pos + tail.Length + 8 <= bits.Length; k++)
				tail += k % 2 == 0 ? "11101100" : "00010001";
			Assert.Equal(tail.PadRight(bits.Length - pos, '0'), bits.Substring(pos));
			return text.ToString();
		}

		[Fact]
		public void MicroQrM2LMatchesTheStandardsWorkedExample()
		{
			// Eight digits at level L with mask 8 give M2-L (symbol 1) with mask 1 chosen, and the
			// codewords of the standard's example.
			int[] words = ReadMicro(DrawMicro("01234567", 'L', 8), out int symbol, out int mask, out bool bestMask);
			Assert.Equal(new[] { 1, 1 }, new[] { symbol, mask });
			Assert.True(bestMask);
			Assert.Equal(new[] { 0x40, 0x18, 0xAC, 0xC3, 0x00, 0x86, 0x0D, 0x22, 0xAE, 0x30 }, words);
		}

		[Theory]
		[InlineData("12345", 'L', 8, 0)]
		[InlineData("AB-12", 'M', 3, 2)]
		[InlineData("abc", 'L', 0, 3)]
		[InlineData("漢字", 'M', 8, 4)]
		[InlineData("ABCDEFGH12345678abc", 'L', 1, 5)]
		[InlineData("Mixed 123", 'M', 2, 6)]
		[InlineData("Micro QR!", 'Q', 8, 7)]
		[InlineData("abc", 'H', 8, 7)]
		public void MicroQrSymbolsFollowTheRules(string text, char ecl, int mask, int expectedSymbol)
		{
			string data = Module.ConvertToShiftJIS(text, 0);
			int[] words = ReadMicro(DrawMicro(data, ecl, mask), out int symbol, out int usedMask, out bool bestMask);
			Assert.Equal(expectedSymbol, symbol);
			// With mask 8, the encoder's choice must be the best-scoring mask; otherwise the
			// requested mask must be the one used.
			Assert.True(mask == 8 ? bestMask : usedMask == mask);
			// The decoded bytes must equal the converted data, so Kanji come back as Shift_JIS
			// pairs.
			Assert.Equal(data, DecodeMicro(words, symbol));
		}
	}
}
