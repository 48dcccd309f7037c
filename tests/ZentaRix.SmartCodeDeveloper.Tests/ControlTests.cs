/*
 * Places a SmartCodeDeveloperControl on a shown Form, lets the message loop paint it, takes its
 * image through GetImagePNG, GetImageAs or a saved file, and decodes that image with ZXing. The
 * reader is set up for all 1D formats plus MSI, QR, Data Matrix and PDF417, with Code 39 check and
 * full-ASCII options and EAN add-ons. Other tests cover transparency, rotation, Intelligent Mail
 * bar height, the paint switch, Verify codes, capacity and unit conversions, and each instance
 * owns a temp folder that Dispose deletes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;
using ZXing;
using Symbology = ZentaRix.SmartCodeDeveloper.SmartCodeDeveloperControl.BarcodeSymbology;

namespace ZentaRix.SmartCodeDeveloper.Tests
{
	/// <summary>
	/// The control as a form hosts it: shown on a form, painted, and exported.
	/// </summary>
	public class ControlTests : IDisposable
	{
		readonly string tmp = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "control-" + Guid.NewGuid().ToString("N"))).FullName;

		public void Dispose()
		{
			Directory.Delete(tmp, true);
		}

		private static SmartCodeDeveloperControl Create(Symbology symbology, string data)
		{
			SmartCodeDeveloperControl control = new SmartCodeDeveloperControl();
			control.Symbology = symbology;
			control.BarcodeData = data;
			// 450 units is 0.3125 inch of quiet zone, since the conversion test shows 720 units
			// per half inch, that is 1440 per inch.
			control.BoundaryZoneX = 450;
			return control;
		}

		private static Bitmap Paint(SmartCodeDeveloperControl control)
		{
			using (Form form = new Form())
			{
				form.Controls.Add(control);
				form.Show();
				// DoEvents processes the messages that Show queued, so the control is painted
				// before its image is taken.
				Application.DoEvents();
				Bitmap painted = new Bitmap(new MemoryStream(control.GetImagePNG()));
				form.Close();
				return painted;
			}
		}

		private static Result Read(Bitmap bitmap)
		{
			BarcodeReader reader = new BarcodeReader();
			reader.Options.TryHarder = true;
			// AssumeCode39CheckDigit makes ZXing verify a trailing Code 39 check character and
			// drop it. Extended mode decodes the full-ASCII pairs that CODE39ASCII needs for
			// lowercase letters and '!', and add-ons of two or five digits are read into the
			// result metadata.
			reader.Options.AssumeCode39CheckDigit = true;
			reader.Options.UseCode39ExtendedMode = true;
			reader.Options.AllowedEANExtensions = new[] { 2, 5 };
			reader.Options.PossibleFormats = new[] { BarcodeFormat.All_1D, BarcodeFormat.MSI, BarcodeFormat.QR_CODE, BarcodeFormat.DATA_MATRIX, BarcodeFormat.PDF_417 };
			return reader.Decode(bitmap);
		}

		[Theory]
		[InlineData(Symbology.EAN13, "590123412345", "5901234123457")]
		[InlineData(Symbology.UPCA, "03600029145", "036000291452")]
		[InlineData(Symbology.EAN8, "1234567", "12345670")]
		[InlineData(Symbology.UPCE, "04210000526", "04252614")]
		[InlineData(Symbology.ISBN, "978030640615", "9780306406157")]
		[InlineData(Symbology.ISSN, "977123456700", "9771234567003")]
		[InlineData(Symbology.RATIONALCODABAR, "40156", "40156")]
		[InlineData(Symbology.CODE128, "Hello 128", "Hello 128")]
		[InlineData(Symbology.CODE128A, "HELLO", "HELLO")]
		[InlineData(Symbology.CODE128C, "123456", "123456")]
		[InlineData(Symbology.UCCEAN128, "(01)12345678901231", "0112345678901231")]
		[InlineData(Symbology.CODE39, "CODE-39", "CODE-39")]
		[InlineData(Symbology.CODE39ASCII, "Code 39!", "Code 39!")]
		[InlineData(Symbology.CODE93, "CODE 93", "CODE 93")]
		[InlineData(Symbology.I2OF5, "1234567", "12345670")]
		[InlineData(Symbology.MSI, "1234567", "12345674")]
		[InlineData(Symbology.PDF417, "PDF417 test", "PDF417 test")]
		[InlineData(Symbology.DATAMATRIX, "Data Matrix on a form, 2026", "Data Matrix on a form, 2026")]
		[InlineData(Symbology.QRCODE, "QR code", "QR code")]
		[InlineData(Symbology.RSS14, "2001234567890", "20012345678909")]
		[InlineData(Symbology.GS1DATABARTRUNCATED, "2001234567890", "20012345678909")]
		public void EachSymbologyFamilyDrawnOnAFormReadsBack(Symbology symbology, string data, string read)
		{
			// The read column holds what the symbol yields: check digits are appended, as 7 after
			// 590123412345 and 9 after the DataBar digits, and the parentheses around (01) are
			// gone from the GS1-128 data.
			SmartCodeDeveloperControl control = Create(symbology, data);
			// ZXing's Data Matrix detector looks out from the middle of the image.
			if (symbology == Symbology.DATAMATRIX)
				control.Size = new Size(300, 300);
			Assert.Equal(read, Read(Paint(control))?.Text);
		}

		[Fact]
		public void MainSymbolWithAddOnReadsBack()
		{
			SmartCodeDeveloperControl control = Create(Symbology.EAN13, "");
			control.Extension = SmartCodeDeveloperControl.BarcodeExtension.Extension5;
			// The 17 digits are 12 for the EAN-13 symbol and 12345 for the five-digit add-on, set
			// after Extension5 is chosen; the 400 px width leaves room for both.
			control.BarcodeData = "59012341234512345";
			control.Width = 400;
			Result result = Read(Paint(control));
			Assert.Equal("5901234123457", result.Text);
			Assert.Equal("12345", result.ResultMetadata[ResultMetadataType.UPC_EAN_EXTENSION]);
		}

		[Theory]
		[InlineData("Png")]
		[InlineData("Bmp")]
		[InlineData("Gif")]
		[InlineData("Tiff")]
		[InlineData("Jpeg")]
		public void SaveImageAsAndGetImageAsGiveTheSymbolInEachFormat(string format)
		{
			// Looks up the static ImageFormat property of that name, so Tiff gives
			// ImageFormat.Tiff.
			ImageFormat imageFormat = (ImageFormat)typeof(ImageFormat).GetProperty(format).GetValue(null);
			SmartCodeDeveloperControl control = Create(Symbology.CODE128, "Saved 1");
			string file = Path.Combine(tmp, "image." + format);
			Assert.True(control.SaveImageAs(file, imageFormat));
			Bitmap saved = new Bitmap(file);
			Assert.Equal(imageFormat.Guid, saved.RawFormat.Guid);
			Assert.Equal("Saved 1", Read(saved)?.Text);
			Bitmap got = new Bitmap(new MemoryStream(control.GetImageAs(imageFormat)));
			Assert.Equal(imageFormat.Guid, got.RawFormat.Guid);
			Assert.Equal("Saved 1", Read(got)?.Text);
		}

		[Fact]
		public void TransparentBackColorGivesTransparentPixels()
		{
			SmartCodeDeveloperControl control = Create(Symbology.CODE39, "GLASS");
			control.BackColor = Color.Transparent;
			string file = Path.Combine(tmp, "transparent.png");
			control.SaveImageAs(file, ImageFormat.Png);
			Bitmap saved = new Bitmap(file);
			// The corner pixel lies in the quiet zone and is fully transparent, while the middle
			// row still holds opaque black bars.
			Assert.Equal(0, saved.GetPixel(2, 2).A);
			Assert.Contains(Color.Black.ToArgb(), Enumerable.Range(0, saved.Width).Select(x => saved.GetPixel(x, saved.Height / 2).ToArgb()));
		}

		[Theory]
		[InlineData(SmartCodeDeveloperControl.BarcodeRotation.Rotate90)]
		[InlineData(SmartCodeDeveloperControl.BarcodeRotation.Rotate270)]
		public void RotationTurnsTheSymbol(SmartCodeDeveloperControl.BarcodeRotation rotation)
		{
			SmartCodeDeveloperControl control = Create(Symbology.CODE128, "Turned");
			control.BoundaryZoneX = 150;
			control.Size = new Size(100, 300);
			control.Rotation = rotation;
			Bitmap painted = Paint(control);
			// Bars run across the turned symbol: every pixel of a row has one colour.
			int row = painted.Height / 2;
			for (int x = 30; x < 70; x++)
				Assert.Equal(painted.GetPixel(50, row), painted.GetPixel(x, row));
			// Turning the image back, by 270 after Rotate90 and by 90 after Rotate270, gives ZXing
			// upright bars to read.
			painted.RotateFlip(rotation == SmartCodeDeveloperControl.BarcodeRotation.Rotate90 ? RotateFlipType.Rotate270FlipNone : RotateFlipType.Rotate90FlipNone);
			Assert.Equal("Turned", Read(painted)?.Text);
		}

		[Theory]
		[InlineData(null, 17)]
		[InlineData(0.1, 10)]
		public void IntelligentMailBarsAreIntelligenMailBarcodeHeightTall(double? inches, int pixels)
		{
			SmartCodeDeveloperControl control = Create(Symbology.USPSONECODE, "01234567094987654321");
			control.DisplayText = SmartCodeDeveloperControl.BarcodeDisplayText.No;
			if (inches.HasValue)
				control.IntelligenMailBarcodeHeight = (decimal)inches.Value;
			Bitmap painted = Paint(control);
			// Counts the pixels with red below 128 in each column and takes the largest count as
			// the tallest bar in pixels. At 96 px per inch, the rate the conversion test shows,
			// 0.1 inch is 9.6 px, so 10 is expected with one pixel of tolerance; the default
			// height is expected near 17.
			int tallest = Enumerable.Range(0, painted.Width).Max(x => Enumerable.Range(0, painted.Height).Count(y => painted.GetPixel(x, y).R < 128));
			Assert.InRange(tallest, pixels - 1, pixels + 1);
		}

		[Fact]
		public void PaintSwitchNoDrawsNothing()
		{
			SmartCodeDeveloperControl control = Create(Symbology.CODE128, "Hidden");
			control.PaintSwitch = SmartCodeDeveloperControl.BarcodePaintSwitch.No;
			Assert.Null(Read(Paint(control)));
		}

		[Theory]
		[InlineData(Symbology.EAN13, "12345", 2, "000000012345")]
		[InlineData(Symbology.EAN13, "5901234123457", 1, "590123412345")]
		[InlineData(Symbology.UPCA, "0360002914A", 4, "00360002914")]
		[InlineData(Symbology.I2OF5, "1234", 3, "01234")]
		[InlineData(Symbology.RATIONALCODABAR, "12X4", 4, "A124A")]
		[InlineData(Symbology.CODE39, "CODE-39", 0, "CODE-39")]
		public void VerifyGivesTheCodeAndVerifyandCorrectTheData(Symbology symbology, string data, int code, string corrected)
		{
			SmartCodeDeveloperControl control = Create(symbology, data);
			// Expected codes: 0 for valid data, 1 for a 13-digit EAN-13, 2 for a short one, 3 for
			// the four-digit I2OF5 data and 4 where a letter stands among digits. VerifyandCorrect
			// drops the extra digit, zero-pads short data, removes bad characters and adds A as
			// start and stop for Codabar.
			Assert.Equal(code, control.Verify());
			Assert.Equal(corrected, control.VerifyandCorrect());
		}

		[Theory]
		[InlineData(Symbology.QRCODE, 3000, 1)]
		[InlineData(Symbology.QRCODE, 100, 0)]
		[InlineData(Symbology.PDF417, 2000, 1)]
		[InlineData(Symbology.DATAMATRIX, 3000, 1)]
		public void EncodingLengthExceededForDataOverCapacity(Symbology symbology, int length, int exceeded)
		{
			SmartCodeDeveloperControl control = Create(symbology, new string('x', length));
			// The control is painted before the capacity flag, 1 or 0, is read.
			Paint(control);
			Assert.Equal(exceeded, control.EncodingLengthExceeded());
		}

		[Fact]
		public void InchAndMillimetrePropertiesConvert()
		{
			SmartCodeDeveloperControl control = new SmartCodeDeveloperControl();
			// NarrowBarWidth 72 gives 0.05 inch, so 1440 units make an inch, and 0.05 x 25.4 =
			// 1.27 mm; likewise 2.54 mm is 0.1 inch, or 144 units. Size is in pixels at 96 per
			// inch, so 192 px is 2 inches, 96 px is 25.4 mm, and 0.5 inch sets a 48 px client
			// height.
			control.NarrowBarWidth = 72;
			Assert.Equal(0.05m, control.NarrowBarWidthInch);
			Assert.Equal(1.27m, control.NarrowBarWidthMilli);
			control.TextDistanceMilli = 2.54m;
			Assert.Equal(144, control.TextDistance);
			Assert.Equal(0.1m, control.TextDistanceInch);
			control.BoundaryZoneXInch = 0.5m;
			Assert.Equal(720, control.BoundaryZoneX);
			Assert.Equal(12.7m, control.BoundaryZoneXMilli);
			control.Size = new Size(192, 96);
			Assert.Equal(2m, control.BarcodeWidthInch);
			Assert.Equal(25.4m, control.BarcodeHeightMilli);
			control.BarcodeHeightInch = 0.5m;
			Assert.Equal(48, control.ClientSize.Height);
		}
	}
}
