/*
 * Checks several encoders' data rules through Verify. Strict rows compare the thrown error code,
 * and lenient rows compare the corrected string. One test draws lenient output to confirm that the
 * displayed text regains a computed check digit. Create maps a type name to a new encoder, falling
 * back to CCode39ASCII for any unlisted name.
 */
using System;
using Xunit;

namespace ZentaRix.SmartCodeDeveloper.Tests
{
	/// <summary>
	/// The encoders' own data rules, through Verify as the control calls it: strict (1) throws the
	/// error code, lenient (0) returns data that the encoder draws with a computed check digit.
	/// </summary>
	public class VerifyRuleTests
	{
		private static CBarcode Create(string type)
		{
			switch (type)
			{
				case "EAN13": return new CEAN13();
				case "UPCA": return new CUPCA();
				case "ISBN": return new CISBN();
				case "ISSN": return new CISSN();
				case "EAN8": return new CEAN8();
				// CCode128 and CUCCEAN128 get an Init with empty data before Verify. The second
				// argument differs between CODE128 and CODE128C, and the CODE128C rows expect
				// digits only, in an even count.
				case "CODE128": { CCode128 c = new CCode128(); c.Init("", 3); return c; }
				case "CODE128C": { CCode128 c = new CCode128(); c.Init("", 2); return c; }
				case "UCCEAN128": { CUCCEAN128 c = new CUCCEAN128(); c.Init("", 3, 1); return c; }
				case "I2OF5": return new CI2of5();
				case "MSI": return new CMSI();
				default: return new CCode39ASCII();
			}
		}

		private static int StrictCode(CBarcode encoder, string data)
		{
			return Assert.Throws<CBarcodeException>(() => encoder.Verify(data, 1)).GetErrorCode();
		}

		[Theory]
		[InlineData("EAN13", "5901234123458", "5901234123457", "")]
		[InlineData("UPCA", "036000291459", "036000291452", "")]
		[InlineData("ISBN", "978-0-306-40615-0", "9780306406157", "ISBN 0-306-40615-2")]
		[InlineData("ISSN", "9771234567009", "9771234567003", "ISSN 1234-5679")]
		public void LenientVerifyDropsAWrongCheckDigitAndTheTextShowsTheComputedOne(string type, string keyed, string shown, string caption)
		{
			// Only gs is used; nothing is read from this bitmap.
			Draw.NewBitmap(10, 10, out GraphicsStructure gs);
			CBarcode encoder = Create(type);
			string data = encoder.Verify(keyed, 0);
			// The wrong check digit and the ISBN dashes are dropped, so 978-0-306-40615-0 leaves
			// the twelve digits 978030640615.
			Assert.Equal(shown.Length - 1, data.Length);
			// Init is called through the CISBN or CISSN type, so an Init those classes declare
			// with this signature is the one bound.
			if (encoder is CISBN isbn)
				isbn.Init(1, data, 15, 900, 0, 0, 3, gs);
			else if (encoder is CISSN issn)
				issn.Init(1, data, 15, 900, 0, 0, 3, gs);
			else
				encoder.Init(1, data, 15, 900, 0, 0, 3, gs);
			// The bar text carries the check digit the encoder computes, 7 for 978030640615, not
			// the keyed 0.
			Assert.Equal(shown, encoder.RetrieveBarString(0, 1));
			// Only ISBN and ISSN have a caption: the ten-digit ISBN with its own check digit 2, or
			// the eight-digit ISSN.
			Assert.Equal(caption, encoder.RetrieveOptionalString());
		}

		[Theory]
		[InlineData("EAN13", "12345678901", 2)]
		[InlineData("EAN13", "1234567890123", 1)]
		[InlineData("EAN13", "12345678901A", 4)]
		[InlineData("UPCA", "123456789012", 1)]
		[InlineData("ISBN", "979030640615", 4)]
		[InlineData("ISSN", "978123456700", 4)]
		[InlineData("EAN8", "123456", 2)]
		[InlineData("CODE39ASCII", "caf\u00e9", 4)]
		[InlineData("I2OF5", "1234", 3)]
		[InlineData("MSI", "12a", 4)]
		[InlineData("CODE128", "\u00e9", 4)]
		[InlineData("CODE128C", "123", 4)]
		[InlineData("CODE128C", "12a4", 4)]
		[InlineData("UCCEAN128", "0012345678901234567", 4)]
		[InlineData("UCCEAN128", "(00)1234567890", 2)]
		[InlineData("UCCEAN128", "(00)1234567890123456789", 1)]
		[InlineData("UCCEAN128", "(00)12345678901234567A", 4)]
		public void StrictVerifyRejectsDataWithItsCode(string type, string data, int code)
		{
			// In these rows code 1 means data too long, 2 too short, and 4 a character or prefix
			// the type refuses, such as 979 for ISBN, 978 for ISSN, a missing bracketed identifier
			// for UCCEAN128, or an odd digit count for CODE128C.
			Assert.Equal(code, StrictCode(Create(type), data));
		}

		[Theory]
		[InlineData("EAN13", "12-34", "000000001234")]
		[InlineData("CODE128C", "1a23b45", "012345")]
		[InlineData("CODE128", "ab\u00e9c", "abc")]
		[InlineData("MSI", "", "00000000")]
		public void LenientVerifyCorrectsTheData(string type, string data, string corrected)
		{
			// EAN13 keeps digits and left-pads them to twelve, CODE128C keeps digits and pads to
			// an even count, CODE128 drops é, and MSI turns empty input into eight zeros.
			Assert.Equal(corrected, Create(type).Verify(data, 0));
		}

		[Fact]
		public void UccEan128AcceptsAnApplicationIdentifierWithItsData()
		{
			CBarcode encoder = Create("UCCEAN128");
			// (00) with eighteen digits passes strict Verify, and the same encoder then rejects a
			// letter in the (01) data with code 4.
			encoder.Verify("(00)123456789012345675", 1);
			Assert.Equal(4, StrictCode(encoder, "(01)1234567890123A"));
		}
	}
}
