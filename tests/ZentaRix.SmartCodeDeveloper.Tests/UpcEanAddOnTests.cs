/*
 * Checks UPC-E encoding and UPC/EAN add-ons in two ways: by drawing symbols into bitmaps and
 * decoding them with ZXing, and by calling Verify and updateInput directly. The CUPCE tests call
 * SetInputMode, then Verify, then the long Init with the verified data, then Execute. The
 * CComposite tests follow DrawComposite, where a short Init comes before Verify. BlackRows scans
 * pixel columns so that the add-on's layout can be measured against the main symbol.
 */
using System;
using System.Drawing;
using ZXing;
using Xunit;

namespace ZentaRix.SmartCodeDeveloper.Tests
{
	public class UpcEanAddOnTests
	{
		[Theory]
		[InlineData(0, "0-4210000526", "04252614")]
		[InlineData(1, "123455", "01234558")]
		public void UpceDrawnFromEitherInputReadsBack(int mode, string data, string expected)
		{
			// Draw.NewBitmap returns the bitmap together with the gs the encoder draws through, so
			// the same bitmap is read after Execute. The read text has eight digits: number system
			// 0, six digits and a check digit, so 123455 reads back as 01234558.
			Bitmap bitmap = Draw.NewBitmap(200, 120, out GraphicsStructure gs);
			CUPCE upce = new CUPCE();
			// Mode 0 takes the eleven UPC-A digits without a check digit, and the lenient Verify
			// strips the first row's dash. Mode 1 takes the six UPC-E digits.
			upce.SetInputMode(mode);
			upce.Init(1, upce.Verify(data, 0), 30, 1500, 300, 150, 3, gs);
			upce.Execute();
			Assert.Equal(expected, Draw.Read(bitmap, BarcodeFormat.UPC_E)?.Text);
		}

		[Theory]
		[InlineData("04210000526", "425261")]
		[InlineData("01230000045", "123453")]
		[InlineData("11234000006", "123464")]
		[InlineData("01234500007", "123457")]
		[InlineData("01234500010", "")]
		[InlineData("01200001000", "")]
		[InlineData("21234500007", "")]
		public void UpdateInputCompressesOrGivesEmpty(string upca, string expected)
		{
			// Eleven UPC-A digits come back as six UPC-E digits, or as an empty string when they
			// cannot be compressed. The last row, whose leading digit is 2, is refused.
			Assert.Equal(expected, new CUPCE().updateInput(upca));
		}

		[Theory]
		[InlineData(0, "0421000052", 2)]
		[InlineData(0, "042100005264", 1)]
		[InlineData(0, "0421000052a", 4)]
		[InlineData(0, "01234567890", 4)]
		[InlineData(1, "12345", 2)]
		[InlineData(1, "1234567", 1)]
		[InlineData(1, "12345x", 4)]
		public void StrictVerifyThrowsItsCode(int mode, string data, int code)
		{
			CUPCE upce = new CUPCE();
			upce.SetInputMode(mode);
			// In these rows code 1 comes with data too long, code 2 with data too short, and code
			// 4 with a bad character or, as with 01234567890, with eleven digits that do not
			// compress.
			Assert.Equal(code, Assert.Throws<CBarcodeException>(() => upce.Verify(data, 1)).GetErrorCode());
		}

		[Theory]
		[InlineData(0, "01234567890", "00000000000")]
		[InlineData(1, "12-3", "000123")]
		public void LenientVerifyCorrects(int mode, string data, string expected)
		{
			CUPCE upce = new CUPCE();
			upce.SetInputMode(mode);
			// A non-compressible UPC-A becomes eleven zeros, and 12-3 loses its dash and is
			// left-padded with zeros to six digits.
			Assert.Equal(expected, upce.Verify(data, 0));
		}

		/// <summary>
		/// CComposite checks UPC-E data before its long Init made a CUPCE; in mode 1 the six digits
		/// come with the add-on's. Code 0: no exception.
		/// </summary>
		[Theory]
		[InlineData(1, "12345599", 0)]
		[InlineData(1, "123455", 2)]
		[InlineData(0, "0421000052612", 0)]
		[InlineData(0, "0123456789012", 4)]
		public void CompositeUpceStrictVerify(int mode, string data, int code)
		{
			CComposite composite = new CComposite();
			composite.SetUPCEInputMode(mode);
			// Main 4 with ext 0 expects the UPC-E digits followed by two add-on digits. So 123455
			// alone is short (code 2), and 0123456789012 fails because its eleven UPC-A digits do
			// not compress.
			composite.Init(data, 4, 0);
			Exception e = Record.Exception(() => composite.Verify(data, 1));
			// Record.Exception gives null when Verify passes, and null counts as code 0.
			Assert.Equal(code, e == null ? 0 : ((CBarcodeException)e).GetErrorCode());
		}

		/// <summary>
		/// Drives CComposite as the control does: Init(data, main, ext), Verify, long Init, Execute.
		/// </summary>
		private static Bitmap DrawComposite(int main, int ext, int upceMode, string data, int placement)
		{
			Bitmap bitmap = Draw.NewBitmap(420, 140, out GraphicsStructure gs);
			gs.verticalPlacement = placement;
			CComposite composite = new CComposite();
			composite.SetUPCEInputMode(upceMode);
			composite.Init(data, main, ext);
			// The lenient Verify's output, not the raw data, is what the long Init draws.
			string verified = composite.Verify(data, 0);
			composite.Init(1, verified, 30, 1800, 300, 150, 3, gs, main, ext, 0);
			composite.Execute();
			return bitmap;
		}

		[Theory]
		[InlineData(0, 1, 0, "59012341234512345", "5901234123457", "12345")]
		[InlineData(3, 0, 0, "0360002914512", "036000291452", "12")]
		[InlineData(1, 0, 0, "97803064061512", "9780306406157", "12")]
		[InlineData(2, 1, 0, "97712345670054321", "9771234567003", "54321")]
		[InlineData(4, 1, 0, "0421000052612345", "04252614", "12345")]
		[InlineData(4, 0, 1, "12345599", "01234558", "99")]
		[InlineData(5, 0, 0, "963850712", "96385074", "12")]
		public void MainWithAddOnReadsBackWithItsAddOn(int main, int ext, int upceMode, string data, string text, string addOn)
		{
			// Each data string is the main digits without a check digit followed by the add-on.
			// For example, 963850712 is the EAN-8 digits 9638507 plus 12, and the read text gains
			// the computed check digit 4. In these rows main 0 reads as EAN-13, 1 as ISBN, 2 as
			// ISSN, 3 as UPC-A, 4 as UPC-E and 5 as EAN-8; ext 0 gives two add-on digits and ext 1
			// gives five.
			Bitmap bitmap = DrawComposite(main, ext, upceMode, data, 1);
			BarcodeReader reader = new BarcodeReader();
			reader.Options.TryHarder = true;
			reader.Options.PossibleFormats = new[] { BarcodeFormat.EAN_13, BarcodeFormat.UPC_A, BarcodeFormat.UPC_E, BarcodeFormat.EAN_8 };
			// With 2 and 5 listed, the reader only returns results that carry an add-on of one of
			// these lengths.
			reader.Options.AllowedEANExtensions = new[] { 2, 5 };
			Result result = reader.Decode(bitmap);
			Assert.Equal(text, result?.Text);
			Assert.Equal(addOn, result.ResultMetadata[ResultMetadataType.UPC_EAN_EXTENSION]);
		}

		/// <summary>
		/// UPC-A (start guard at pixel 20) and its 2-digit add-on (pixels 226-265, past 95 + 8
		/// modules of 2 pixels): the add-on's text stands above its bars, whose bottom is level
		/// with the main bars' bottom, with the main text below or above.
		/// </summary>
		[Theory]
		[InlineData(1)]
		[InlineData(0)]
		public void AddOnTextIsAboveItsBarsAndBarsEndLevelWithTheMain(int placement)
		{
			Bitmap bitmap = DrawComposite(3, 0, 0, "0360002914512", placement);
			// The lowest dark row of start-guard column 20 must equal the lowest over the add-on's
			// columns: 20 + 103 × 2 = 226, and its 20 modules span 40 pixels, up to 265.
			Assert.Equal(BlackRows(bitmap, 20, 21, true), BlackRows(bitmap, 226, 266, true));
			// The highest dark pixel over the add-on span, which is its text, must lie more than
			// five rows above the top of the first add-on column.
			Assert.True(BlackRows(bitmap, 226, 266, false) < BlackRows(bitmap, 226, 227, false) - 5);
		}

		/// <summary>The lowest (or highest) row with a black pixel in columns [from, to).</summary>
		private static int BlackRows(Bitmap bitmap, int from, int to, bool lowest)
		{
			// Stays -1 when no pixel in the columns is dark.
			int found = -1;
			for (int y = 0; y < bitmap.Height; y++)
			{
				for (int x = from; x < to; x++)
				{
					// Rows run top to bottom, so with lowest each dark pixel overwrites found and
					// the largest y wins; otherwise only the first, highest one is kept. A red
					// value under 128 counts as dark.
					if (bitmap.GetPixel(x, y).R < 128 && (lowest || found < 0))
					{
						found = y;
					}
				}
			}
			return found;
		}
	}
}
