/*
 * Checks the four-state encoder in three ways. The first is the bar letters worked out from
 * tracking and routing digits. The second is the ascender and descender heights drawn at a height
 * set in inches. The third is the error codes and corrections that strict and lenient Verify give.
 */
using System;
using System.Drawing;
using Xunit;

namespace ZentaRix.SmartCodeDeveloper.Tests
{
	public class IntelligentMailTests
	{
		private const string Tracking = "01234567094987654321";

		// USPS-B-3200 Appendix C, tracking code 01234567094987654321.
		[Theory]
		[InlineData("", "ATTFATTDTTADTAATTDTDTATTDAFDDFADFDFTFFFFFTATFAAAATDFFTDAADFTFDTDT")]
		[InlineData("01234", "DTTAFADDTTFTDTFTFDTDDADADAFADFATDDFTAAAFDTTADFAAATDFDTDFADDDTDFFT")]
		[InlineData("012345678", "ADFTTAFDTTTTFATTADTAAATFTFTATDAAAFDDADATATDTDTTDFDTDATADADTDFFTFA")]
		[InlineData("01234567891", "AADTFFDFTDADTAADAATFDTDDAAADDTDTTDAFADADDDTFFFDDTTTADFAAADFTDAADA")]
		public void BarsMatchTheWorkedExamplesOfTheSpecification(string routing, string bars)
		{
			// Init(string) alone is enough for RetrieveBars, which gives one letter per bar, 65 in
			// all.
			CUSPS4State imb = new CUSPS4State();
			imb.Init(Tracking + routing);
			Assert.Equal(bars, imb.RetrieveBars());
		}

		/// <summary>
		/// Reads each bar from its middle pixel column (narrow bar 60 twips = 4 px, pitch 9 px):
		/// a bar reaching the symbol's top has an ascender, one reaching its bottom a descender.
		/// </summary>
		[Theory]
		[InlineData(0.125, 3000, 12.0)]
		[InlineData(0.2, 3000, 19.2)]
		[InlineData(0.2, 150, 10.0)] // clamped to the caller's bar height
		public void DrawnBarsFollowIntelligentMailHeight(double inches, int height, double fullPixels)
		{
			Bitmap bitmap = Draw.NewBitmap(640, 80, out GraphicsStructure gs);
			gs.includeText = 0;
			gs.dpi = 1440;
			gs.IntelligenMailHeight = inches;
			CUSPS4State imb = new CUSPS4State();
			imb.Init(1, Tracking + "01234567891", 60, height, 300, 300, 1, gs);
			imb.Execute();
			// For each bar, the first and last dark pixel in its middle column are recorded; the
			// symbol starts at 300 twips (20 pixels), so bar i's middle is at 22 + 9i.
			int[] tops = new int[65];
			int[] bottoms = new int[65];
			for (int i = 0; i < 65; i++)
			{
				tops[i] = -1;
				for (int y = 0; y < bitmap.Height; y++)
				{
					if (bitmap.GetPixel(22 + 9 * i, y).R < 128)
					{
						tops[i] = tops[i] < 0 ? y : tops[i];
						bottoms[i] = y;
					}
				}
			}
			// The drawing starts at y = 300 twips, which is 20 pixels, so a bar whose top lies
			// there has an ascender.
			int top = 20;
			int bottom = 0;
			string bars = "";
			foreach (int b in bottoms)
			{
				bottom = Math.Max(bottom, b);
			}
			for (int i = 0; i < 65; i++)
			{
				// The index adds 1 for a descender and 2 for an ascender: a bar with only an
				// ascender gives 2, A, and one with both gives 3, F.
				bars += "TDAF"[(bottoms[i] == bottom ? 1 : 0) + (tops[i] == top ? 2 : 0)];
			}
			Assert.Equal("AADTFFDFTDADTAADAATFDTDDAAADDTDTTDAFADADDDTFFFDDTTTADFAAADFTDAADA", bars);
			// At 96 pixels per inch, 0.125 inch is 12 pixels and 0.2 inch is 19.2; with a bar
			// height of 150 twips the full bar stays at 10 pixels.
			Assert.InRange(bottom - top + 1, fullPixels - 1, fullPixels + 1);
			int t = bars.IndexOf('T');
			Assert.InRange(bottoms[t] - tops[t] + 1, fullPixels / 3 - 1, fullPixels / 3 + 1);
			// 65 bars of 60 twips at a 135-twip pitch span 64 × 135 + 60 = 8700 twips, which is
			// 145 × 60.
			Assert.Equal(145 * 60, imb.GetBarcodeLength());
		}

		[Theory]
		[InlineData("01234567094987654321", 0)]
		[InlineData("0123456709498765432101234567891", 0)]
		[InlineData("01234567094987654321012345678912", 1)]
		[InlineData("0123456709498765432", 2)]
		[InlineData("", 2)]
		[InlineData("0123456709498765432101", 3)]
		[InlineData("0123456709498765432A", 4)]
		[InlineData("05234567094987654321", 4)]
		public void StrictVerifyGivesTheErrorCode(string data, int code)
		{
			// Record.Exception gives null when Verify accepts. Lengths 20, 25 and 31 pass. 32
			// digits give 1, 19 digits or none give 2, and 22 give 3. A letter, or a second digit
			// of 5, gives 4.
			Exception e = Record.Exception(() => new CUSPS4State().Verify(data, 1));
			Assert.Equal(code, e == null ? 0 : ((CBarcodeException)e).GetErrorCode());
		}

		[Theory]
		[InlineData("01234-56709-49876-54321 01234", "0123456709498765432101234")]
		[InlineData("0923456709498765432101234567", "0023456709498765432101234")]
		[InlineData("0123456709498765432101234567891999", "0123456709498765432101234567891")]
		[InlineData("123", "12300000000000000000")]
		[InlineData("--", "00000000000000000000")]
		public void LenientVerifyReturnsTheCorrectedData(string data, string corrected)
		{
			// Lenient Verify drops dashes and spaces and turns a second digit 9 into 0. It cuts 28
			// digits to 25 and 34 to 31, and pads a short input with zeros to 20 digits.
			Assert.Equal(corrected, new CUSPS4State().Verify(data, 0));
		}
	}
}
