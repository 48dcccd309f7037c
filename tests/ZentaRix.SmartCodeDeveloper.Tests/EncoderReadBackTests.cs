/*
 * Draws each encoder's symbol onto a bitmap and decodes the picture with ZXing, so a case passes
 * only if an independent reader gets back the expected text. The calls come in a set order:
 * Init(string) and any type-specific Init(string, ...), then the check-digit setter, then a
 * lenient Verify whose result is what gets drawn, then the long Init and Execute. The second test
 * only builds DataMatrix sizes, without drawing them. It checks that data past the largest symbol
 * raises the flag and gives no length.
 */
using System;
using System.Drawing;
using System.Linq;
using ZXing;
using Xunit;

namespace ZentaRix.SmartCodeDeveloper.Tests
{
	/// <summary>
	/// The encoders of the first commit, driven as the control drives them (Init(string) and
	/// setters, Verify(data, 0), the long Init, Execute), read back. option is the Code 128 subset,
	/// the I2of5 bearer bars (with check digit), barstyle and verticalPlacement of EAN/UPC,
	/// GS1Strict, or DataMatrix shape + 2 * prefix.
	/// </summary>
	public class EncoderReadBackTests
	{
		[Theory]
		[InlineData(typeof(CCode128), 3, "a\u0001b12345678\u00d3C", BarcodeFormat.CODE_128, "a\u0001b12345678\u00c3")]
		[InlineData(typeof(CCode128), 0, "ABC\t\u0001DEF", BarcodeFormat.CODE_128, null)]
		[InlineData(typeof(CCode128), 2, "1234567", BarcodeFormat.CODE_128, "01234567")]
		[InlineData(typeof(CI2of5), 1, "1234567", BarcodeFormat.ITF, "12345670")]
		[InlineData(typeof(CMSI), 0, "80523", BarcodeFormat.MSI, "805234")]
		[InlineData(typeof(CRationalCodabar), 0, "B40-15$6C", BarcodeFormat.CODABAR, "40-15$6")]
		[InlineData(typeof(CEAN8), 1, "1234567", BarcodeFormat.EAN_8, "12345670")]
		[InlineData(typeof(CEAN13), 0, "590123412345", BarcodeFormat.EAN_13, "5901234123457")]
		[InlineData(typeof(CUPCA), 1, "03600029145", BarcodeFormat.UPC_A, "036000291452")]
		[InlineData(typeof(CISBN), 1, "978316148410", BarcodeFormat.EAN_13, "9783161484100")]
		[InlineData(typeof(CISSN), 0, "977031743300", BarcodeFormat.EAN_13, "9770317433006")]
		[InlineData(typeof(CUPCEXT2), 0, "12", BarcodeFormat.UPC_EAN_EXTENSION, null)]
		[InlineData(typeof(CUPCEXT5), 0, "52495", BarcodeFormat.UPC_EAN_EXTENSION, null)]
		[InlineData(typeof(CUCCEAN128), 1, "(01)12345678901231", BarcodeFormat.CODE_128, "]C10112345678901231")]
		[InlineData(typeof(CUCCEAN128), 0, "12345678", BarcodeFormat.CODE_128, "]C112345678")]
		// GS1Strict 1 leaves out the FNC1 after the fixed-length AI 01, 0 keeps it.
		[InlineData(typeof(CUCCEAN128), 1, "(01)12345678901231&(10)12345&(21)678", BarcodeFormat.CODE_128, "]C101123456789012311012345\u001d21678")]
		[InlineData(typeof(CUCCEAN128), 0, "(01)12345678901231&(10)12345&(21)678", BarcodeFormat.CODE_128, "]C10112345678901231\u001d1012345\u001d21678")]
		[InlineData(typeof(CUCCEAN128), 1, "(00)123456789012345675&(10)ABc-1", BarcodeFormat.CODE_128, "]C100123456789012345675\u001d10ABc-1")]
		// 10x10; ZXing's detector finds so small a symbol only as a pure barcode.
		[InlineData(typeof(CDataMatrix), 0, "A", BarcodeFormat.DATA_MATRIX, null)]
		[InlineData(typeof(CDataMatrix), 1, "Hello World", BarcodeFormat.DATA_MATRIX, null)]
		[InlineData(typeof(CDataMatrix), 4, "Caf\u00e9 \u00ff", BarcodeFormat.DATA_MATRIX, "[)>\u001e05\u001dCaf\u00e9 \u00ff\u001e\u0004")]
		[InlineData(typeof(CDataMatrix), 0, "Hello World 12 ", BarcodeFormat.DATA_MATRIX, null, 40)]
		// Digit pairs: 3116 digits take the 1558 codewords of 144x144.
		[InlineData(typeof(CDataMatrix), 0, "A1B23C4567", BarcodeFormat.DATA_MATRIX, null)]
		[InlineData(typeof(CDataMatrix), 0, "1234", BarcodeFormat.DATA_MATRIX, null, 779)]
		// 1400 codewords: 144x144, whose check codewords go on from block 8.
		[InlineData(typeof(CDataMatrix), 0, "`{|}~", BarcodeFormat.DATA_MATRIX, null, 280)]
		public void EncoderDrawsWhatReadsBack(Type type, int option, string data, BarcodeFormat format, string expected, int repeat = 1)
		{
			// Repeating the unit builds the long inputs, and when expected is null the whole
			// repeated string is what must come back.
			data = string.Concat(Enumerable.Repeat(data, repeat));
			Bitmap bitmap = Draw.NewBitmap(800, 400, out GraphicsStructure gs);
			gs.GS1Strict = option;
			CBarcode code = (CBarcode)Activator.CreateInstance(type);
			code.Init(data);
			if (code is CCode128 code128)
				code128.Init(data, option);
			if (code is CUCCEAN128 gs1)
				gs1.Init(data, 3, option);
			// The check digit is switched on for every type, which is why expected texts such as
			// 12345670 and 805234 end with a digit the input lacks.
			code.SetBarCheckDigit(1);
			// The bitmap shows this corrected string, but the comparison falls back to the raw
			// input when expected is null, so those cases also require Verify to leave the input
			// unchanged.
			string verified = code.Verify(data, 0);
			if (code is CEAN8 || code is CEAN13 || code is CUPCA || code is CISBN || code is CISSN)
				gs.barstyle = gs.verticalPlacement = option;
			int x = 300;
			// An add-on is read only beside a main EAN/UPC symbol, so an EAN-13 is drawn first at
			// 20 pixels and the add-on starts 270 twips (18 pixels) after its end.
			if (format == BarcodeFormat.UPC_EAN_EXTENSION)
			{
				CEAN13 ean = new CEAN13();
				ean.Init(1, "590123412345", 30, 1500, x, 300, 3, gs);
				ean.Execute();
				x += ean.GetBarcodeLength() + 270;
			}
			// Types with extra options pass them here: the Code 128 subset, the I2of5 option plus
			// 3 and 10, and for DataMatrix option & 1 then option >> 1. Option 4 gives 0 and 2,
			// while option 1 gives 1 and 0. Every other type takes the common eight-argument Init.
			switch (code)
			{
				case CCode128 c:
					c.Init(1, verified, 30, 1500, x, 300, 3, option, gs);
					break;
				case CUCCEAN128 c:
					c.Init(1, verified, 30, 1500, x, 300, 3, 3, gs);
					break;
				case CI2of5 c:
					c.Init(1, verified, 30, 1500, x, 300, 3, gs, option, 3, 10);
					break;
				case CDataMatrix c:
					c.Init(1, verified, 30, 1500, x, 300, 3, gs, option & 1, option >> 1);
					break;
				case CEAN13 c:
					c.Init(1, verified, 30, 1500, x, 300, 3, gs);
					break;
				case CUPCA c:
					c.Init(1, verified, 30, 1500, x, 300, 3, gs);
					break;
				case CISBN c:
					c.Init(1, verified, 30, 1500, x, 300, 3, gs);
					break;
				case CISSN c:
					c.Init(1, verified, 30, 1500, x, 300, 3, gs);
					break;
				default:
					code.Init(1, verified, 30, 1500, x, 300, 3, gs);
					break;
			}
			code.Execute();
			BarcodeReader reader = new BarcodeReader();
			reader.Options.TryHarder = true;
			reader.Options.AssumeGS1 = true;
			reader.Options.PureBarcode = format == BarcodeFormat.DATA_MATRIX;
			reader.Options.PossibleFormats = new[] { format == BarcodeFormat.UPC_EAN_EXTENSION ? BarcodeFormat.EAN_13 : format };
			Result result = reader.Decode(bitmap);
			Assert.NotNull(result);
			// The add-on's digits come back as result metadata, while the text holds the main
			// EAN-13.
			Assert.Equal(expected ?? data, format == BarcodeFormat.UPC_EAN_EXTENSION ? result.ResultMetadata[ResultMetadataType.UPC_EAN_EXTENSION] : result.Text);
			if (code is CUCCEAN128)
				Assert.Equal(verified.Replace("\u00ca", ""), code.RetrieveBarString(0, 0));
		}

		/// <summary>
		/// Shape 0 holds at most 3116 digits and shape 1 at most 98; one digit more raises the
		/// flag.
		/// </summary>
		[Theory]
		[InlineData(0, 3116, 0)]
		[InlineData(0, 3117, 1)]
		[InlineData(1, 98, 0)]
		[InlineData(1, 99, 1)]
		public void DataMatrixPastItsLargestSizeIsFlagged(int shape, int length, int exceeded)
		{
			Draw.NewBitmap(10, 10, out GraphicsStructure gs);
			CDataMatrix code = new CDataMatrix();
			// Lenient Verify cuts 3200 digits down to the 3116 that fit.
			Assert.Equal(3116, code.Verify(new string('7', 3200), 0).Length);
			// Only the long Init runs, without Execute, so both the flag and the length come from
			// Init alone.
			code.Init(1, new string('7', length), 30, 1500, 300, 300, 1, gs, shape, 0);
			Assert.Equal(exceeded, code.LengthExceeded());
			// A flagged symbol reports length 0, and a fitting one a non-zero length.
			Assert.Equal(exceeded == 1, code.GetBarcodeLength() == 0);
		}
	}
}
