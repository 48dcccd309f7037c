/*
 * Builds a Control in code without a form, sets its symbology, data and a 3 x 1.5 inch size, and
 * takes its output as PNG bytes from GetImagePNG or as files from SavePNG and SaveImageAs. ZXing
 * decodes those images to check data, orientation, colours and file format, while TextRows looks
 * for caption rows. Verify, VerifyandCorrect and EncodingLengthExceeded are checked against fixed
 * data, and each instance owns a temp folder that Dispose deletes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Xunit;
using ZXing;

namespace SolteDex.Tests
{
	/// <summary>
	/// Drives SolteDex.Control as a script does, with no form, and reads its images back.
	/// </summary>
	public class ControlTests : IDisposable
	{
		readonly string tmp = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "soltedex-" + Guid.NewGuid().ToString("N"))).FullName;

		public void Dispose()
		{
			Directory.Delete(tmp, true);
		}

		static Control NewControl(Control.BarcodeSymbology symbology, string data)
		{
			Control control = new Control();
			control.Symbology = symbology;
			control.BarcodeData = data;
			control.BarcodeWidthInch = 3;
			control.BarcodeHeightInch = 1.5f;
			return control;
		}

		static Bitmap Image(Control control)
		{
			// The stream is left open because a GDI+ Bitmap built from a stream needs that stream
			// for as long as the Bitmap lives.
			return new Bitmap(new MemoryStream(control.GetImagePNG()));
		}

		static Result Read(Bitmap bitmap)
		{
			BarcodeReader reader = new BarcodeReader();
			// TryHarder makes ZXing also try the image turned, which the Rotate90 test depends on.
			reader.Options.TryHarder = true;
			return reader.Decode(bitmap);
		}

		/// <summary>
		/// Rows below the top third that hold dark pixels in another pattern than the bars there.
		/// </summary>
		static int TextRows(Bitmap bitmap)
		{
			// Each row becomes a string with '1' for pixels of brightness below 0.5 and '0' for
			// the rest. The row a third of the way down stands for the bars, and each row from
			// there to the bottom that has a dark pixel in another pattern counts as text, for
			// example rows 48 to 143 of a 144 px image.
			Func<int, string> row = y => new string(Enumerable.Range(0, bitmap.Width).Select(x => bitmap.GetPixel(x, y).GetBrightness() < 0.5 ? '1' : '0').ToArray());
			string bars = row(bitmap.Height / 3);
			return Enumerable.Range(bitmap.Height / 3, bitmap.Height - bitmap.Height / 3).Count(y => row(y).Contains('1') && row(y) != bars);
		}

		[Fact]
		public void DisplayTextAndSetFontReachTheText()
		{
			Control control = NewControl(Control.BarcodeSymbology.CODE128, "Hello123");
			int textRows = TextRows(Image(control));
			Assert.InRange(textRows, 1, 20);
			// The wrapper's bools are the control's Yes (0) and No (1).
			control.DisplayText = false;
			Assert.False(control.DisplayText);
			Assert.Equal(0, TextRows(Image(control)));
			control.DisplayText = true;
			control.SetFont(FontFamily.GenericSansSerif.Name, 16, Control.BarcodeFontStyle.Bold);
			// A new font scales the control (AutoScaleMode Font), so the size is set again.
			control.BarcodeWidthInch = 3;
			control.BarcodeHeightInch = 1.5f;
			Assert.True(TextRows(Image(control)) > textRows);
		}

		[Fact]
		public void RotationAndArgbColoursReachTheImage()
		{
			Control control = NewControl(Control.BarcodeSymbology.CODE128, "Hello123");
			control.Rotation = Control.BarcodeRotation.Rotate90;
			// The colours are ARGB ints: 0xFF0000FF is opaque blue and 0xFFFFFF00 is opaque
			// yellow. The corner pixel must match the yellow exactly, and some pixel on the middle
			// row must match the blue.
			control.ForeColor = unchecked((int)0xFF0000FF);
			control.BackColor = unchecked((int)0xFFFFFF00);
			Bitmap bitmap = Image(control);
			Result result = Read(bitmap);
			Assert.Equal("Hello123", result?.Text);
			// ZXing reports 270 when it found the bars only after turning the image, which the
			// Rotate90 symbol calls for.
			Assert.Equal(270, result.ResultMetadata[ResultMetadataType.ORIENTATION]);
			Assert.Equal(Color.Yellow.ToArgb(), bitmap.GetPixel(0, 0).ToArgb());
			Assert.Contains(Enumerable.Range(0, bitmap.Width), x => bitmap.GetPixel(x, bitmap.Height / 2).ToArgb() == Color.Blue.ToArgb());
		}

		[Theory]
		[InlineData("GetImagePNG", "Png")]
		[InlineData("SavePNG", "Png")]
		[InlineData("Jpeg", "Jpeg")]
		[InlineData("Bmp", "Bmp")]
		[InlineData("Tiff", "Tiff")]
		[InlineData("Png", "Png")]
		[InlineData("Gif", "Gif")]
		public void ImagesHoldTheSymbol(string call, string format)
		{
			Control control = NewControl(Control.BarcodeSymbology.QRCODE, "SolteDex " + call);
			byte[] bytes = control.GetImagePNG();
			if (call != "GetImagePNG")
			{
				string file = Path.Combine(tmp, "test." + call);
				object variant = file;
				// SavePNG takes its path as an object, and the other names are parsed into the
				// BarcodeImageFormat value of the same name. The saved file's bytes then replace
				// those from GetImagePNG, and their raw format GUID must match the ImageFormat
				// property named by format.
				Assert.True(call == "SavePNG" ? control.SavePNG(variant) : control.SaveImageAs(file, (Control.BarcodeImageFormat)Enum.Parse(typeof(Control.BarcodeImageFormat), call)));
				bytes = File.ReadAllBytes(file);
			}
			Bitmap bitmap = new Bitmap(new MemoryStream(bytes));
			Assert.Equal(((ImageFormat)typeof(ImageFormat).GetProperty(format).GetValue(null)).Guid, bitmap.RawFormat.Guid);
			Assert.Equal("SolteDex " + call, Read(bitmap)?.Text);
		}

		[Theory]
		[InlineData(Control.BarcodeSymbology.EAN13, "590123412345", Control.BarcodeVerifyResult.OK)]
		[InlineData(Control.BarcodeSymbology.EAN13, "5901234123456", Control.BarcodeVerifyResult.TooLong)]
		[InlineData(Control.BarcodeSymbology.EAN13, "59012341234", Control.BarcodeVerifyResult.TooShort)]
		[InlineData(Control.BarcodeSymbology.POSTNET, "123456", Control.BarcodeVerifyResult.IncorrectLength)]
		[InlineData(Control.BarcodeSymbology.EAN13, "59012341234A", Control.BarcodeVerifyResult.IncorrectData)]
		public void VerifyMapsTheControlsCodes(Control.BarcodeSymbology symbology, string data, Control.BarcodeVerifyResult expected)
		{
			// Twelve EAN-13 digits pass, thirteen are too long and eleven too short, a letter
			// among the digits is incorrect data, and POSTNET rejects six digits by length.
			Assert.Equal(expected, NewControl(symbology, data).Verify());
		}

		[Fact]
		public void VerifyandCorrectGivesDataThatVerifies()
		{
			Control control = NewControl(Control.BarcodeSymbology.EAN13, "59-0123-41234");
			string corrected = control.VerifyandCorrect();
			// Dropping the dashes leaves eleven digits, 59012341234, and a leading zero pads them
			// to the twelve that EAN-13 takes before its check digit.
			Assert.Equal("059012341234", corrected);
			control.BarcodeData = corrected;
			Assert.Equal(Control.BarcodeVerifyResult.OK, control.Verify());
		}

		[Theory]
		[InlineData(7089, true)]
		[InlineData(3057, false)]
		public void EncodingLengthExceededForOverLongQrData(int digits, bool exceeded)
		{
			// 3057 digits are what version 40 holds at level H.
			Control control = NewControl(Control.BarcodeSymbology.QRCODE, new string('7', digits));
			// Level H has the least capacity, so 7089 digits overflow it while 3057 still fit.
			control.QRECL = Control.BarcodeQRECL.H_Recovery30Percent;
			Assert.Equal(exceeded, control.EncodingLengthExceeded());
		}
	}
}
