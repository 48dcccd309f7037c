using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ZXing;
using Xunit;

namespace ZentaRix.SmartCodeDeveloper.Tests
{
	public class DataBarTests
	{
		[Fact]
		public void OmnidirectionalReadsBackWithItsTextLine()
		{
			Bitmap bitmap = Draw.NewBitmap(400, 150, out GraphicsStructure gs);
			CRSS14 rss = new CRSS14();
			rss.Init(1, "(01)20012345678909", 45, 1500, 300, 150, 3, gs, 0);
			rss.Execute();
			Assert.Equal("20012345678909", Draw.Read(bitmap, BarcodeFormat.RSS_14)?.Text);
			Assert.Equal("(01)20012345678909", rss.RetrieveBarString(1, 1));
		}

		/// <summary>
		/// Draws one module per pixel, 69 pixels high, and compares the distinct pixel rows and
		/// their heights with the module rows (hex, dark = 1) that zint 2.11, an independent
		/// encoder, gives for the standard's example data: (01)20012345678909 for the four
		/// layouts, (01)15012345678907 for Limited, and 00000000000000, whose rows differ at the
		/// left of the stacked separator (it alternates from the edge on) and whose right finder of
		/// value 3 shifts a module of the stacked omnidirectional separator.
		/// </summary>
		[Theory]
		[InlineData(0, "20012345678909", "51D04FE14DBEC129601C6D8D", "69")]
		[InlineData(1, "20012345678909", "51D04FE14DBEC129601C6D8D 000000000000000000000000", "13 56")]
		[InlineData(2, "20012345678909", "51D04FE14DBE8 0EADA55AA4940 B04A58071B634", "28 1 40")]
		[InlineData(2, "00000000000000", "548047F97F2A8 057FA80A80D40 AAC05FF77FB54", "28 1 40")]
		[InlineData(3, "20012345678909", "51D04FE14DBE8 0E2FA014B2400 0555555555540 0FB5A550E49C0 B04A58071B634", "33 1 1 1 33")]
		[InlineData(3, "00000000000000", "548047F97F2A8 0B7FA80480D40 0555555555540 053FA00480480 AAC05FF77FB54", "33 1 1 1 33")]
		[InlineData(4, "15012345678907", "46636A74AD3496373340", "69")]
		public void LayoutsDrawTheModulesOfTheExample(int layout, string data, string hexRows, string heights)
		{
			Bitmap bitmap = Draw.NewBitmap(120, 80, out GraphicsStructure gs);
			gs.includeText = 0;
			CRSS14 rss = layout == 4 ? new CRSS14Limited() : new CRSS14();
			rss.Init(1, data, 15, 69 * 15, 150, 150, 3, gs, layout);
			rss.Execute();
			int width = rss.GetBarcodeLength() / 15;
			List<string> rows = new List<string>();
			List<int> runs = new List<int>();
			for (int y = 10; y < 79; y++)
			{
				string row = new string(Enumerable.Range(10, width).Select(x => bitmap.GetPixel(x, y).R < 128 ? '1' : '0').ToArray());
				if (rows.Count > 0 && rows[rows.Count - 1] == row)
				{
					runs[runs.Count - 1]++;
				}
				else
				{
					rows.Add(row);
					runs.Add(1);
				}
			}
			IEnumerable<string> expected = hexRows.Split(' ').Select(h => string.Concat(h.Select(c => Convert.ToString(Convert.ToInt32(c.ToString(), 16), 2).PadLeft(4, '0'))).Substring(0, width));
			Assert.Equal(expected, rows);
			Assert.Equal(heights, string.Join(" ", runs));
		}

		[Theory]
		[InlineData(false, "(01)20012345678908", 0, "20012345678909")]
		[InlineData(false, "2001-2345-67890", 0, "20012345678909")]
		[InlineData(false, "200123456789012", 0, "20012345678909")]
		[InlineData(false, "12345", 0, "00000000123457")]
		[InlineData(true, "20012345678909", 0, "00000000000000")]
		[InlineData(true, "(01)15012345678907", 1, "00000000000000")]
		public void VerifyCorrectsOrAccepts(bool limited, string input, int strict, string expected)
		{
			CRSS14 rss = limited ? new CRSS14Limited() : new CRSS14();
			Assert.Equal(expected, rss.Verify(input, strict));
		}

		[Theory]
		[InlineData(false, "(01)123456789012", 2)]
		[InlineData(false, "123456789012345", 1)]
		[InlineData(false, "2001234567890A", 4)]
		[InlineData(false, "20012345678908", 4)]
		[InlineData(true, "20012345678909", 4)]
		public void StrictVerifyRejects(bool limited, string input, int code)
		{
			CRSS14 rss = limited ? new CRSS14Limited() : new CRSS14();
			Assert.Equal(code, Assert.Throws<CBarcodeException>(() => rss.Verify(input, 1)).GetErrorCode());
		}
	}
}
