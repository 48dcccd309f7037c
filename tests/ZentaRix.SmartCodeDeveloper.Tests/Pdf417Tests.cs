/*
 * Draws PDF417 symbols through CPDF417 and checks them with ZXing and by measuring the dark area.
 * The cases cover read-back of text, numeric and byte data, and the column count, error-correction
 * level and row height that the symbol shows. They also cover the over-capacity flag and which
 * characters Verify keeps.
 */
using System;
using System.Drawing;
using System.Linq;
using ZXing;
using Xunit;

namespace ZentaRix.SmartCodeDeveloper.Tests
{
	public class Pdf417Tests
	{
		// Module 30 twips = 2 pixels; quiet zone 20 pixels.
		private static Bitmap Encode(string data, int ecc, int columns, int truncated, int rowHeight, out CPDF417 pdf)
		{
			Bitmap bitmap = Draw.NewBitmap(1250, 700, out GraphicsStructure gs);
			pdf = new CPDF417();
			pdf.Init(1, data, 30, 1500, 300, 300, 3, gs, ecc, columns, truncated, rowHeight);
			pdf.Execute();
			return bitmap;
		}

		// Width and height in pixels of the dark area.
		private static Size Extent(Bitmap bitmap)
		{
			int left = int.MaxValue, right = -1, top = int.MaxValue, bottom = -1;
			for (int y = 0; y < bitmap.Height; y++)
			{
				for (int x = 0; x < bitmap.Width; x++)
				{
					if (bitmap.GetPixel(x, y).R < 128)
					{
						left = Math.Min(left, x);
						right = Math.Max(right, x);
						top = Math.Min(top, y);
						bottom = Math.Max(bottom, y);
					}
				}
			}
			// With no dark pixel the result is Size.Empty, which the over-capacity test expects.
			return right < 0 ? Size.Empty : new Size(right - left + 1, bottom - top + 1);
		}

		[Theory]
		[InlineData("Hello PDF417", 1, 0)]
		// Text with shifts and latches, 13+ digits (numeric), six bytes over 127 (byte), single bytes in text.
		[InlineData("Order #4711: 12345678901234567 pcs; Ab-c \u00e4\u00f6\u00fc\u00df\u00e9\u00ff x\u0080y\r\n", 12, 0)]
		[InlineData("Truncated pdf417 ~{a|b}~ \u00e9", 1, 1)]
		// The control's longest input: 2710 digits fill all 928 codewords.
		[InlineData("9", 2710, 0)]
		public void SymbolReadsBack(string unit, int repeat, int truncated)
		{
			string data = string.Concat(Enumerable.Repeat(unit, repeat));
			Bitmap bitmap = Encode(data, -1, 0, truncated, 3, out CPDF417 pdf);
			Assert.Equal(0, pdf.LengthExceeded());
			Assert.Equal(data, Draw.Read(bitmap, BarcodeFormat.PDF_417)?.Text);
			// The dark width in pixels, times 15, must match the length in twips.
			Assert.Equal(Extent(bitmap).Width, pdf.GetBarcodeLength() / 15);
		}

		[Theory]
		[InlineData(1, 2, 4)]
		[InlineData(3, 4, 3)]
		[InlineData(30, 8, 5)]
		public void ColumnsEccLevelAndRowHeightShowInSymbol(int columns, int ecc, int rowHeight)
		{
			const string data = "PDF417 options 0123456789";
			Bitmap bitmap = Encode(data, ecc, columns, 0, rowHeight, out CPDF417 pdf);
			Result result = Draw.Read(bitmap, BarcodeFormat.PDF_417);
			Assert.Equal(data, result?.Text);
			Assert.Equal(ecc.ToString(), result.ResultMetadata[ResultMetadataType.ERROR_CORRECTION_LEVEL]);
			// A row is 17 modules per column plus 69 for start, stop and row indicators.
			Size size = Extent(bitmap);
			// Halving the pixels gives modules: with 3 columns a row is 3 × 17 + 69 = 120 modules,
			// or 240 pixels, and (120 − 69) / 17 = 3.
			Assert.Equal(columns, (size.Width / 2 - 69) / 17);
			// A second drawing at row height 3 gives the reference, so the height must scale in
			// proportion; row height 5 makes it five thirds as tall.
			Size x3 = Extent(Encode(data, ecc, columns, 0, 3, out pdf));
			Assert.Equal(x3.Height * rowHeight, size.Height * 3);
		}

		[Theory]
		[InlineData(0, 0, 1500, 0)]
		[InlineData(1700, 300, 0, 0)]
		[InlineData(2000, 0, 0, 0)]
		[InlineData(200, 0, 0, 1)]
		public void DataOverCapacityGivesLengthExceeded(int letters, int digits, int bytes, int columns)
		{
			string data = new string('a', letters) + new string('7', digits) + new string('\u00e9', bytes);
			// The 200 letters overflow only with one fixed column; a flagged symbol draws nothing
			// at all.
			Bitmap bitmap = Encode(data, -1, columns, 0, 3, out CPDF417 pdf);
			Assert.Equal(1, pdf.LengthExceeded());
			Assert.Equal(0, pdf.GetBarcodeLength());
			Assert.Equal(Size.Empty, Extent(bitmap));
		}

		[Theory]
		[InlineData("ab\u0100c", 0, "abc")]
		[InlineData("\u0100", 0, "000000")]
		[InlineData("ab\u0100c", 1, "4")]
		[InlineData("", 1, "2")]
		public void VerifyKeepsBytesOnly(string input, int strict, string expected)
		{
			// An error becomes its code as a string, so one expected value covers both outcomes.
			// Characters above 255 are dropped leniently, giving 000000 when nothing is left.
			// Under strict checking they give 4, and empty input gives 2.
			string result;
			try
			{
				result = new CPDF417().Verify(input, strict);
			}
			catch (CBarcodeException e)
			{
				result = e.GetErrorCode().ToString();
			}
			Assert.Equal(expected, result);
		}
	}
}
