/*
 * Draws Code 39, Code 93, Standard 2 of 5 and POSTNET symbols and checks them in one of two ways.
 * One is a ZXing read-back. The other measures the bars and spaces along one pixel row and decodes
 * them with the weighted two-of-five scheme. Further cases check which error code strict Verify
 * throws and what lenient Verify returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ZXing;
using Xunit;

namespace ZentaRix.SmartCodeDeveloper.Tests
{
	public class LinearEncoderTests
	{
		[Theory]
		[InlineData(0, "CODE-39 $/+%.")]
		[InlineData(1, "CODE-39 $/+%.4")]
		public void Code39DrawnThroughInitAndExecuteReadsBack(int checkBar, string expected)
		{
			Bitmap bitmap = Draw.NewBitmap(600, 120, out GraphicsStructure gs);
			CCode39 code = new CCode39();
			code.Init(checkBar, "CODE-39 $/+%.", 30, 1500, 300, 150, 3, gs);
			code.Execute();
			// With the check bar on, the reader also returns the check character 4 after the text.
			Assert.Equal(expected, Draw.Read(bitmap, BarcodeFormat.CODE_39)?.Text);
		}

		[Theory]
		[InlineData("CODE 93")]
		[InlineData("Code-93 a!")]
		public void Code93DrawnThroughInitAndExecuteReadsBack(string data)
		{
			Bitmap bitmap = Draw.NewBitmap(400, 120, out GraphicsStructure gs);
			CCode93 code = new CCode93();
			code.Init(0, data, 30, 1500, 300, 150, 3, gs);
			code.Execute();
			Assert.Equal(data, Draw.Read(bitmap, BarcodeFormat.CODE_93)?.Text);
		}

		[Theory]
		[InlineData(0, "9876543210")]
		[InlineData(1, "98765432105")]
		public void S2of5BarsFollowTheSymbologyRules(int checkBar, string expected)
		{
			Bitmap bitmap = Draw.NewBitmap(400, 60, out GraphicsStructure gs);
			gs.includeText = 0;
			CS2of5 code = new CS2of5();
			code.Init(checkBar, "9876543210", 30, 600, 150, 150, 3, gs);
			code.Execute();
			// Row 30 crosses the bars, which start at 150 twips (10 pixels) and are 600 twips (40
			// pixels) high; a 30-twip module is 2 pixels.
			List<int> runs = Runs(bitmap, 30);
			// The runs add up to the drawn width in pixels, and at 15 twips per pixel that must
			// equal the reported length.
			Assert.Equal(code.GetBarcodeLength(), runs.Sum() * 15);
			string bars = "";
			for (int i = 0; i < runs.Count; i++)
			{
				if (i % 2 == 1)
				{
					// Every space is one narrow module, so only bars carry data, and a bar over 4
					// pixels is wide.
					Assert.Equal(2, runs[i]);
				}
				else
				{
					bars += runs[i] > 4 ? 'w' : 'n';
				}
			}
			// Start wwn and stop wnw frame groups of five bars, one group per digit; with the
			// check bar on, the last digit is 5.
			Assert.StartsWith("wwn", bars);
			Assert.EndsWith("wnw", bars);
			Assert.Equal(0, (bars.Length - 6) % 5);
			Assert.Equal(expected, Decode(bars.Substring(3, bars.Length - 6), 'w', new[] { 1, 2, 4, 7, 0 }));
		}

		[Fact]
		public void PostnetBarsFollowTheSymbologyRules()
		{
			Bitmap bitmap = Draw.NewBitmap(300, 150, out GraphicsStructure gs);
			gs.includeText = 0;
			gs.dpi = 1440;
			CPostnet code = new CPostnet();
			code.Init(0, "555551237", 30, 1500, 150, 300, 3, gs);
			code.Execute();
			// Row 119 is the symbol's bottom pixel row: it starts at 20 pixels and is 1500 twips
			// (100 pixels) high, so climbing from there measures each bar.
			List<int> runs = Runs(bitmap, 119);
			Assert.InRange(runs.Sum() * 15 - code.GetBarcodeLength(), -15, 15);
			string bars = "";
			for (int x = 1; x < bitmap.Width; x++)
			{
				if (Dark(bitmap, x, 119) && !Dark(bitmap, x - 1, 119))
				{
					int height = 0;
					while (Dark(bitmap, x, 119 - height))
					{
						height++;
					}
					// 0.125 inch = 12 pixels, 0.050 inch = 4.8 pixels
					Assert.True(Math.Abs(height - 12) <= 1 || Math.Abs(height - 5) <= 1, $"bar height {height}");
					bars += height > 8 ? '1' : '0';
				}
			}
			// The count is one frame bar at each end plus ten digits: nine data digits and a check
			// digit.
			Assert.Equal(2 + 5 * 10, bars.Length);
			Assert.True(bars[0] == '1' && bars[bars.Length - 1] == '1');
			// The digits 5+5+5+5+5+1+2+3+7 add up to 38, so the check digit 2 brings the sum to
			// 40.
			Assert.Equal("5555512372", Decode(bars.Substring(1, bars.Length - 2), '1', new[] { 7, 4, 2, 1, 0 }));
		}

		[Theory]
		[InlineData(typeof(CCode39), "", 1, 2)]
		[InlineData(typeof(CCode39), "A", 256, 1)]
		[InlineData(typeof(CCode39), "AB*", 1, 4)]
		[InlineData(typeof(CCode39), "Ab", 1, 4)]
		[InlineData(typeof(CCode93), "", 1, 2)]
		[InlineData(typeof(CCode93), "A", 256, 1)]
		[InlineData(typeof(CCode93), "A\u00e9", 1, 4)]
		[InlineData(typeof(CS2of5), "", 1, 2)]
		[InlineData(typeof(CS2of5), "1", 256, 1)]
		[InlineData(typeof(CS2of5), "12a", 1, 4)]
		[InlineData(typeof(CPostnet), "1234", 1, 2)]
		[InlineData(typeof(CPostnet), "1", 12, 1)]
		[InlineData(typeof(CPostnet), "1234567890", 1, 3)]
		[InlineData(typeof(CPostnet), "12345-6789", 1, 4)]
		public void StrictVerifyThrowsTheErrorCode(Type encoder, string input, int repeat, int code)
		{
			// The codes seen here are 2 for empty or too short input, 1 for too long and 3 for ten
			// POSTNET digits. 4 is for a character outside the set, such as *, lower case, é or a
			// dash.
			CBarcode barcode = (CBarcode)Activator.CreateInstance(encoder);
			CBarcodeException e = Assert.Throws<CBarcodeException>(() => barcode.Verify(string.Concat(Enumerable.Repeat(input, repeat)), 1));
			Assert.Equal(code, e.GetErrorCode());
		}

		[Theory]
		[InlineData(typeof(CCode39), "ab-C1*", "-C1")]
		[InlineData(typeof(CCode39), "abc", "00000000")]
		[InlineData(typeof(CCode93), "a\u00f1-1", "a-1")]
		[InlineData(typeof(CS2of5), "12-34", "1234")]
		[InlineData(typeof(CPostnet), "12345-6789", "123456789")]
		[InlineData(typeof(CPostnet), "2134", "02134")]
		[InlineData(typeof(CPostnet), "12345678", "12345")]
		public void LenientVerifyCorrectsTheData(Type encoder, string input, string expected)
		{
			// Lenient Verify drops characters outside the set. When nothing is left, Code 39 gives
			// 00000000. POSTNET pads 2134 on the left to five digits and cuts eight digits to
			// five.
			Assert.Equal(expected, ((CBarcode)Activator.CreateInstance(encoder)).Verify(input, 0));
		}

		/// <summary>
		/// Groups of five marks, two of them set, summed by weight; 7 + 4 stands for 0.
		/// </summary>
		private static string Decode(string marks, char set, int[] weights)
		{
			string digits = "";
			for (int i = 0; i < marks.Length; i += 5)
			{
				Assert.Equal(2, marks.Substring(i, 5).Count(c => c == set));
				// For example, POSTNET marks at positions 0 and 2 give 7 + 2 = 9, and the modulo
				// turns the 11 of the zero pattern into 0.
				digits += Enumerable.Range(0, 5).Where(j => marks[i + j] == set).Sum(j => weights[j]) % 11;
			}
			return digits;
		}

		private static bool Dark(Bitmap bitmap, int x, int y)
		{
			return bitmap.GetPixel(x, y).GetBrightness() < 0.5;
		}

		/// <summary>
		/// Lengths in pixels of the dark and light runs along row y, from the first dark pixel to
		/// the last.
		/// </summary>
		private static List<int> Runs(Bitmap bitmap, int y)
		{
			List<int> runs = new List<int>();
			int last = bitmap.Width - 1;
			// Light pixels at the end are trimmed first, so the list ends on a dark run.
			while (last > 0 && !Dark(bitmap, last, y))
			{
				last--;
			}
			for (int x = 0; x <= last; x++)
			{
				bool dark = Dark(bitmap, x, y);
				// Light pixels before the first bar are skipped, so run 0 and every even-numbered
				// run is dark.
				if (runs.Count == 0 && !dark)
				{
					continue;
				}
				// A new run starts when the pixel's colour differs from the open run's colour,
				// which the count's parity gives.
				if (runs.Count % 2 == (dark ? 0 : 1))
				{
					runs.Add(0);
				}
				runs[runs.Count - 1]++;
			}
			return runs;
		}
	}
}
